/*
 * Builds and runs the settings screen of the menu: a paged main list plus sound, UI, graphic,
 * multiplay, player, update, advertise and protect sub-pages. Init must run first, because each
 * group's buttons array is a field with no initializer and stays null until Init gives Button__New
 * the id count worked out by Order. Each sub-page entry method follows the same path: clear the
 * message for its state, pick a shared panel on mag.ui.menu, set the close button and title, lay
 * out the panel, redraw it from the Global.setting values, then play a tap. Input handlers change
 * a Global.setting value, save it under its Global._data_Name key and redraw only the affected
 * control.
 */
using UnityEngine;
using static MyExtension;

/// <summary>
/// Every panel, sprite and label it drives belongs to mag.ui.menu, so this class only holds
/// per-page ids and default strings and fills shared widgets when a page opens.
/// </summary>
public class UI__Menu__Setting : MyBehaviour
{
    /// <summary>
    /// mag is the route to every other system used here (menu widgets, messages, sound, player,
    /// guest, graphic, camera); language is only started from Init.
    /// </summary>
    public Manager mag; public UI__Menu__Setting__Language language;
    /// <summary>
    /// Each nested group below holds one page's button ids, sprite names, English default texts and
    /// title; field initializers create the groups, but the button arrays inside them are only
    /// filled by Init.
    /// </summary>
    public _Main _main = new _Main();
    public __Sound __sound = new __Sound();
    public _UI _ui = new _UI();
    public _Graphic _graphic = new _Graphic();
    public _Multiplayer _multiplayer = new _Multiplayer();
    public _Player _player = new _Player();
    public __Update __update = new __Update();
    public _Advertise _advertise = new _Advertise();
    /// <summary>
    /// The protect group has no id set or buttons array; its single toggle always uses slot 0 of
    /// the toggle_2 panel.
    /// </summary>
    public _Protect _protect = new _Protect();
    // 1. UI__Menu__Setting().Init();
    public void Init()
    {
        // Each *__Init builds its group's buttons array before anything reads it, so these calls
        // must come before language.Init and before any page is opened.
        Main__Init(); Sound__Init(); UI__Init(); Graphic__Init(); Multiplayer__Init(); Player__Init(); 
        // -------------------------------------------------------------------------- Language
        language.Init();

        // Runs after language.Init and sets the protect button label to the android text on every
        // platform; it can be called again to put that label back.
        Protect__Init__Text();


    }
    // 1-1. Main
    public class _Main
    {
        /// <summary>
        /// page is 1-based here (Main__Setup resets it to 1); page_Max starts at 2 but Main__Init
        /// replaces it with the value computed from the button count and the slot count.
        /// </summary>
        public UI__Menu.Button[] buttons; public int page = 1, page_Max = 2;
        public _Main.Button button = new Button();
            public class Button
            {
                /// <summary>
                /// Ids are not set in code as literals; Main__Init hands them out in a fixed order,
                /// and that order decides which slot and page each button lands on.
                /// </summary>
                public _Main.Button._Id _id = new _Main.Button._Id();
                    public class _Id
                    {
                        /// <summary>
                        /// number is given out last, after every real button, and is passed to
                        /// Button__New as the size of the buttons array.
                        /// </summary>
                        public int sound, ui, graphic, multiplay, player, language, update, advertise, protect, number;
                    }
                /// <summary>
                /// Sprite names are looked up by name later by Sprite_Refresh; the graphic button
                /// shares the light icon, and player and advertise reuse icons from other menus.
                /// </summary>
                public _Main.Button._Sprite_Name _sprite_Name = new _Main.Button._Sprite_Name();
                    public class _Sprite_Name
                    {
                        public string sound = "UI_Menu_Setting_Sound";
                        public string ui = "UI_Menu_Setting_UI";
                        public string graphic = "UI_Menu_Setting_Light";
                        public string multiplay = "UI_Menu_Setting_Multiplay";
                        public string player = "UI_Menu_Main_Profile";
                        public string language = "UI_Menu_Language_English";
                        public string update = "UI_Menu_Setting_Update";
                        public string advertise = "UI_Menu_Shop_Get_Candys";
                        public string protect = "UI_Menu_Setting_Protect";
                    }
                /// <summary>
                /// English defaults; the *__Init__Text methods copy these into the button entries,
                /// so editing a string here changes the label drawn when the page is next
                /// refreshed.
                /// </summary>
                public _Main.Button._Text _text = new _Main.Button._Text();
                    public class _Text
                    {
                        public string sound = "SOUND";
                        public string ui = "UI";
                        public string graphic = "GRAPHIC";
                        public string multiplay = "MULTIPLAY";
                        public string player = "PLAYER";
                        public string language = "LANGUAGE";
                        public string update = "UPDATE";
                        public string advertise = "AD";
                        public string protect = "PROTECT";
                    }
            }
        public _Main._Text _text = new _Main._Text();
            public class _Text
            {
                public string title = "SETTING";
            }
    }
    /// <summary>
    /// Gives out the main ids, creates the button array, works out the page count, then fills
    /// sprites and labels; each step uses the ids from the step before it.
    /// </summary>
    private void Main__Init()
    {
        // --------------------------------------------------
        int number = -1;
        // All calls share one counter that starts at -1, so the call sequence fixes the ids;
        // moving a line here reorders the main list on screen.
        Order(ref number, ref _main.button._id.sound);
        Order(ref number, ref _main.button._id.ui);
        Order(ref number, ref _main.button._id.graphic);
        Order(ref number, ref _main.button._id.multiplay);
        Order(ref number, ref _main.button._id.player);
        Order(ref number, ref _main.button._id.language);
        Order(ref number, ref _main.button._id.update);
        Order(ref number, ref _main.button._id.advertise);
        Order(ref number, ref _main.button._id.protect);
        Order(ref number, ref _main.button._id.number);
        // --------------------------------------------------
        mag.ui.menu.Button__New(ref _main.buttons, _main.button._id.number);
        // Page_Max_Set takes the button count and the slot array, so page_Max follows how many
        // button_1 slots the panel has.
        Set(ref _main.page_Max, mag.ui.menu.Page_Max_Set(_main.button._id.number, mag.ui.menu.button_1_Button_Objs));
        // --------------------------------------------------
        Set(ref _main.buttons[_main.button._id.sound].sprite_Name, _main.button._sprite_Name.sound);
        // Each button keeps its sprite name in the array entry so Button_1__Set can draw any
        // button in any slot.
        Set(ref _main.buttons[_main.button._id.ui].sprite_Name, _main.button._sprite_Name.ui);
        Set(ref _main.buttons[_main.button._id.graphic].sprite_Name, _main.button._sprite_Name.graphic);
        Set(ref _main.buttons[_main.button._id.multiplay].sprite_Name, _main.button._sprite_Name.multiplay);
        Set(ref _main.buttons[_main.button._id.player].sprite_Name, _main.button._sprite_Name.player);
        Set(ref _main.buttons[_main.button._id.language].sprite_Name, _main.button._sprite_Name.language);
        Set(ref _main.buttons[_main.button._id.update].sprite_Name, _main.button._sprite_Name.update);
        Set(ref _main.buttons[_main.button._id.advertise].sprite_Name, _main.button._sprite_Name.advertise);
        Set(ref _main.buttons[_main.button._id.protect].sprite_Name, _main.button._sprite_Name.protect);
        // --------------------------------------------------
        Main__Init__Text();
        // --------------------------------------------------
    }
    /// <summary>
    /// Public so the labels can be written again from outside Init; it only copies the English
    /// defaults into each button entry and draws nothing.
    /// </summary>
    public void Main__Init__Text()
    {
        Set(ref _main.buttons[_main.button._id.sound].text, _main.button._text.sound);
        Set(ref _main.buttons[_main.button._id.ui].text, _main.button._text.ui);
        Set(ref _main.buttons[_main.button._id.graphic].text, _main.button._text.graphic);
        Set(ref _main.buttons[_main.button._id.multiplay].text, _main.button._text.multiplay);
        Set(ref _main.buttons[_main.button._id.player].text, _main.button._text.player);
        Set(ref _main.buttons[_main.button._id.language].text, _main.button._text.language);
        Set(ref _main.buttons[_main.button._id.update].text, _main.button._text.update);
        Set(ref _main.buttons[_main.button._id.advertise].text, _main.button._text.advertise);
        Set(ref _main.buttons[_main.button._id.protect].text, _main.button._text.protect);
    }
    // 1-2. Main_()
    public void Main_(bool Is_Back = false)
    {
        // Every page entry first clears the message for its own _State value before taking over
        // the menu.
        mag.ui.message.Disable(_State.menu.setting, true);
        // --------------------------------------------------
        mag.ui.menu.Enable(mag.ui.menu._id.button_1);
        // Unlike the sub-pages, the main list does not call Page_Disable because it uses the page
        // buttons.
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_main._text.title);
        mag.ui.menu.Bottom_Disable();
        // --------------------------------------------------
        Active(mag.ui.menu.item_Page_Root, false);
        // The item page root is hidden before setup so it never shows behind the button list.
        Main__Setup(Is_Back);
        mag.sound.Tap();
    }
    /// <summary>
    /// Is_Back is true when returning from a sub-page: the current page is kept; otherwise One
    /// resets page so opening the settings always starts on the first page.
    /// </summary>
    private void Main__Setup(bool Is_Back)
    {
        // -------------------------------------------------- 
        if (!Is_Back) One(ref _main.page);
        // -------------------------------------------------- 
        mag.ui.menu.Button_1__Prompt__Disable();
        // -------------------------------------------------- 

        Main__Refresh();
    }
    /// <summary>
    /// Redraws the current page: sets the page display, lets Page_Button_Check decide the page
    /// arrows from page and page_Max, then fills each slot.
    /// </summary>
    private void Main__Refresh()
    {
        mag.ui.menu.Page_Set(_main.page);
        mag.ui.menu.Page_Button_Check(_main.page, _main.page_Max, mag.ui.menu.button_1__Button__Page__Roots);
        // The loop runs over slots, not buttons, so a page with fewer buttons than slots still
        // visits every slot.
        for (int i = 0; i < mag.ui.menu.button_1_Button_Objs.Length; i++)
        {
            // Slot_To_Id turns the page and slot index into a button id; for example, if page 2
            // maps slots to ids 6 through 11 and nine buttons exist, the slots for ids 9, 10 and
            // 11 are hidden.
            int id = mag.ui.menu.Slot_To_Id(_main.page, mag.ui.menu.button_1_Button_Objs, i);
            // Ids at or past the array length have no button, so that slot is hidden rather than
            // drawn from out of range.
            if(id < _main.buttons.Length) mag.ui.menu.Button_1__Set(i, _main.buttons, id);
            else Active(mag.ui.menu.button_1_Button_Objs[i], false);
        }
    }
    /// <summary>
    /// Toggle is added to page as given, with no bound check here; the redraw and Page_Button_Check
    /// are what reflect the new page.
    /// </summary>
    public void Main__Input__Page(int Toggle)
    {
        _main.page += Toggle;
        Main__Refresh();
        mag.sound.Tap(); 
    }
    // 1-3. Sound
    public class __Sound
    {
        /// <summary>
        /// Filled by Sound__Init; button index equals slider slot index because Sound__Refresh
        /// draws button i into slider i.
        /// </summary>
        public UI__Menu.Button[] buttons;
        public __Sound.Button button = new __Sound.Button();
            public class Button
            {
                public __Sound.Button._Id _id = new __Sound.Button._Id();
                    public class _Id
                    {
                        public int music, sound, noise, number;
                    }
                public __Sound.Button._Sprite_Name _sprite_Name = new __Sound.Button._Sprite_Name();
                    public class _Sprite_Name
                    {
                        public string music = "UI_Menu_Setting_Music";
                        public string sound = "UI_Menu_Setting_Sound";
                        public string noise = "UI_Menu_Setting_Noise";
                    }
                public __Sound.Button._Text _text = new __Sound.Button._Text();
                    public class _Text
                    {
                        public string music = "MUSIC";
                        public string sound = "SOUND";
                        public string noise = "Noise";
                    }
            }
        /// <summary>
        /// Holds the state of one slider drag, shared between the input handlers and Sound__Update.
        /// </summary>
        public __Sound.Input input = new __Sound.Input();
            public class Input
            {
                /// <summary>
                /// active means a drag is pending; keep is set by every Began or Stationary input
                /// and cleared by each Sound__Update, so a pass of Sound__Update with keep still
                /// false means input stopped and the value is committed.
                /// </summary>
                public bool active, keep;
                /// <summary>
                /// type is the slider id being dragged (music, sound or noise) and step is the
                /// chosen level, from 0 to 10 after Sound__Input__Refresh clamps it.
                /// </summary>
                public int type, step;
                /// <summary>
                /// Recomputed on every input from the layout direction and slider sizes, so it
                /// follows layout changes between drags.
                /// </summary>
                public float position_Start;
                public readonly float position_Middle = 27;
            }
        public __Sound._Text _text = new __Sound._Text();
            public class _Text
            {
                public string title = "SOUND";
            }
    }
    /// <summary>
    /// Same pattern as Main__Init but with no paging: ids in call order, then the array sized by
    /// number, then sprite names and labels.
    /// </summary>
    private void Sound__Init()
    {
        // -------------------------------------------------- 
        int number = -1;
        Order(ref number, ref __sound.button._id.music);
        Order(ref number, ref __sound.button._id.sound);
        Order(ref number, ref __sound.button._id.noise);
        Order(ref number, ref __sound.button._id.number);
        // -------------------------------------------------- 
        mag.ui.menu.Button__New(ref __sound.buttons, __sound.button._id.number);
        // -------------------------------------------------- 
        Set(ref __sound.buttons[__sound.button._id.music].sprite_Name, __sound.button._sprite_Name.music);
        Set(ref __sound.buttons[__sound.button._id.sound].sprite_Name, __sound.button._sprite_Name.sound);
        Set(ref __sound.buttons[__sound.button._id.noise].sprite_Name, __sound.button._sprite_Name.noise);
        // -------------------------------------------------- 
        Sound__Init__Text();
    }
    /// <summary>
    /// Public so the slider labels can be reset to the English defaults after Init.
    /// </summary>
    public void Sound__Init__Text()
    {
        Set(ref __sound.buttons[__sound.button._id.music].text, __sound.button._text.music);
        Set(ref __sound.buttons[__sound.button._id.sound].text, __sound.button._text.sound);
        Set(ref __sound.buttons[__sound.button._id.noise].text, __sound.button._text.noise);
    }
    /// <summary>
    /// Opens the slider panel; the same steps as the other sub-pages, only with the slider panel
    /// id.
    /// </summary>
    public void Setting_Sound()
    {
        mag.ui.message.Disable(_State.menu._setting.sound, true);
        // --------------------------------------------------
        mag.ui.menu.Enable(mag.ui.menu._id.slider);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(__sound._text.title);
        // Sub-pages have a single page, so the page controls are turned off.
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        // --------------------------------------------------
        Active(mag.ui.menu.item_Page_Root, false);
        Sound__Setup();
        mag.sound.Tap();
    }
    /// <summary>
    /// Lays out the sliders, drops any drag left pending from a prior visit, then draws.
    /// </summary>
    private void Sound__Setup()
    {
        mag.ui.menu.Slider_Layout();
        // --------------------------------------------------
        False(ref __sound.input.active);
        // Clearing active and keep here keeps Sound__Update from committing a step left over from
        // a drag that did not finish.
        False(ref __sound.input.keep);
        // --------------------------------------------------
        Sound__Refresh();
    }
    /// <summary>
    /// Shows one slider per sound button and hides spare sliders, then sets each slider from the
    /// stored volume.
    /// </summary>
    private void Sound__Refresh()
    {
        for (int i = 0; i < mag.ui.menu.slider_Objs.Length; i++)
        {
            // Slot i is drawn from button i, which holds because the ids were given out in the
            // same order as the slots.
            if (__sound.buttons.Length > i)
            {
                Active(mag.ui.menu.slider_Objs[i], true);
                Sprite_Refresh(ref mag.ui.menu.slider_Icon_Sprites[i], __sound.buttons[i].sprite_Name, 0);
                Language_Set(mag.ui.menu.slider_Text_Objs[i], ref mag.ui.menu.slider_Text_Labels[i], __sound.buttons[i].text);
            }
            else Active(mag.ui.menu.slider_Objs[i], false);      
        }

        // Slider_Refresh is keyed by button id, and the id equals the slider slot because of the
        // ordering above.
        mag.ui.menu.Slider_Refresh(__sound.button._id.music, Global.setting.sound.volume.music);
        mag.ui.menu.Slider_Refresh(__sound.button._id.sound, Global.setting.sound.volume.sound);
        mag.ui.menu.Slider_Refresh(__sound.button._id.noise, Global.setting.sound.volume.noise);
    }
    /// <summary>
    /// Commits a drag once input stops: while input keeps arriving, keep is set again between two
    /// passes and the value waits; the first pass that finds keep false saves and applies it.
    /// </summary>
    public void Sound__Update()
    {
        // Nothing happens with no drag pending, so the method can be run every frame at no cost.
        if (__sound.input.active)
        {
            // keep still true means a Began or Stationary input came in since the last pass, so
            // the drag is still going on.
            if (!__sound.input.keep)
            {
                False(ref __sound.input.active);
                // ----------------------------------------------------------
                if (__sound.input.type == __sound.button._id.music)
                {
                    // The global volume is passed by ref with the new step and the stored key; the
                    // slider and the audio setting are then refreshed from that global.
                    PlayerPrefs_Save(Global._data_Name.setting.sound.volume.music, ref Global.setting.sound.volume.music, __sound.input.step);
                    mag.ui.menu.Slider_Refresh(__sound.button._id.music, Global.setting.sound.volume.music);
                    _Sound.Setting_Refresh_Music();
                }
                // ----------------------------------------------------------
                else if (__sound.input.type == __sound.button._id.sound)
                {
                    PlayerPrefs_Save(Global._data_Name.setting.sound.volume.sound, ref Global.setting.sound.volume.sound, __sound.input.step);
                    mag.ui.menu.Slider_Refresh(__sound.button._id.sound, Global.setting.sound.volume.sound);
                    _Sound.Setting_Refresh_Sound();
                    // Only the sound slider plays a tap, and it does so after
                    // Setting_Refresh_Sound has run.
                    mag.sound.Tap(); 
                }
                // ----------------------------------------------------------
                else if (__sound.input.type == __sound.button._id.noise)
                {
                    PlayerPrefs_Save(Global._data_Name.setting.sound.volume.noise, ref Global.setting.sound.volume.noise, __sound.input.step);
                    mag.ui.menu.Slider_Refresh(__sound.button._id.noise, Global.setting.sound.volume.noise);
                    _Sound.Setting_Refresh_Noise();
                }
            }
            // Cleared on every pass while active, so the next pass commits unless new input sets
            // it again.
            False(ref __sound.input.keep);
        }
    }
    /// <summary>
    /// Turns a horizontal touch position into a step from 0 to 10 and redraws the dragged slider at
    /// once; the value is only saved later by Sound__Update.
    /// </summary>
    private void Sound__Input__Refresh(float Position_X)
    {
        // The layout direction both mirrors the start position and decides whether steps count up
        // or down from it.
        int direction = Global.layout.direction;
        // ---------------------------------------------
        Set(ref __sound.input.position_Start, ((__sound.input.position_Middle * direction) - (Half(mag.ui.menu._slider.width) + Half(mag.ui.menu._slider.step_Width))));
        // position_Start is the middle position scaled by direction, moved back by half the slider
        // width and half a step, so the distance from it divided by step width gives the step.
        float position_Step = Position_X - __sound.input.position_Start;
        // ---------------------------------------------
        int step = 0;
        // Compares against right from MyExtension; any other direction value takes the mirrored
        // branch.
        if (direction == right)
        {
            if (position_Step >= 0)
            {
                // Mathf.RoundToInt rounds to the nearest step and, on an exact half, to the even
                // integer; for example with step_Width 20 a distance of 55 gives 2.75, which
                // rounds to 3.
                Set(ref step, Mathf.RoundToInt(position_Step / mag.ui.menu._slider.step_Width));
                // Positions past the far end clamp to 10; positions before the start fall to the
                // else branch and give 0.
                if (step > 10) Set(ref step, 10);
            }
            else Set(ref step, 0);
        }
        else
        {
            // Mirrored case: the same distance is measured, then turned around so the far end
            // means 0.
            if (position_Step >= 0)
            {
                Set(ref step, Mathf.RoundToInt(position_Step / mag.ui.menu._slider.step_Width));
                // The 10 - step runs whether or not the clamp fired; for example a distance giving
                // 3 steps becomes level 7, and any distance beyond 10 steps becomes 0.
                if (step > 10) Set(ref step, 10); Set(ref step, 10 - step);
            }
            else Set(ref step, 10);
        } 
        // ---------------------------------------------
        Set(ref __sound.input.step, step);
        // Draws the dragged slider with the unsaved step so the drag shows at once.
        mag.ui.menu.Slider_Refresh(__sound.input.type, __sound.input.step);
    }
    /// <summary>
    /// Starts a drag: sets both flags so the next Sound__Update keeps waiting, records which slider
    /// is dragged, then works out the first step.
    /// </summary>
    private void Sound__Input__Began(int Type, float Position_X)
    {
        // keep is set with active so the drag is not committed by a Sound__Update pass that runs
        // before any Stationary input.
        True(ref __sound.input.active); True(ref __sound.input.keep);
        Set(ref __sound.input.type, Type); Sound__Input__Refresh(Position_X);
    }
    /// <summary>
    /// One entry per slider, each passing its own id as the drag type.
    /// </summary>
    public void Sound__Input__Music__Began(float Position_X) { Sound__Input__Began(__sound.button._id.music, Position_X); }
    public void Sound__Input__Sound__Began(float Position_X) { Sound__Input__Began(__sound.button._id.sound, Position_X); }
    public void Sound__Input__Noise__Began(float Position_X) { Sound__Input__Began(__sound.button._id.noise, Position_X); }
    /// <summary>
    /// Continuing input: sets keep so Sound__Update holds off, and moves the step; the type set by
    /// Began is kept.
    /// </summary>
    public void Sound__Input__Stationary(float Position_X)
    {
        True(ref __sound.input.keep); Sound__Input__Refresh(Position_X);
    }
    // 1-4. UI
    public class _UI
    {
        /// <summary>
        /// Filled by UI__Init; button index equals the toggle_1 slot index used in UI__Refresh and
        /// in the Toggle_Refresh calls.
        /// </summary>
        public UI__Menu.Button[] buttons;
        public _UI.Button button = new Button();
            public class Button
            {
                public _UI.Button._Id _id = new _UI.Button._Id();
                    public class _Id
                    {
                        /// <summary>
                        /// number is given out last and used as the array size.
                        /// </summary>
                        public int coord, clock, battery, name, number;
                    }
                public _UI.Button._Sprite_Name _sprite_Name = new _UI.Button._Sprite_Name();
                    public class _Sprite_Name
                    {
                        public string coord = "UI_Menu_Setting_Coord";
                        public string clock = "UI_Menu_Setting_Clock";
                        public string battery = "UI_Menu_Setting_Battery";
                        public string name = "UI_Menu_Setting_Name";
                    }
                public _UI.Button._Text _text = new _UI.Button._Text();
                    public class _Text
                    {
                        public string coord = "COORD";
                        public string clock = "CLOCK";
                        public string battery = "BATTERY";
                        public string name = "NAME";
                    }
            }
        public _UI._Text _text = new _Text();
            public class _Text
            {
                public string title = "UI";
            }
    }
    /// <summary>
    /// Same id, array, sprite and label steps as Sound__Init, for the toggle_1 panel.
    /// </summary>
    private void UI__Init()
    {
        // -------------------------------------------------- 
        int number = -1;
        Order(ref number, ref _ui.button._id.coord);
        Order(ref number, ref _ui.button._id.clock);
        Order(ref number, ref _ui.button._id.battery);
        Order(ref number, ref _ui.button._id.name);
        Order(ref number, ref _ui.button._id.number);
        // -------------------------------------------------- 
        mag.ui.menu.Button__New(ref _ui.buttons, _ui.button._id.number);
        // -------------------------------------------------- 
        Set(ref _ui.buttons[_ui.button._id.coord].sprite_Name, _ui.button._sprite_Name.coord);
        Set(ref _ui.buttons[_ui.button._id.clock].sprite_Name, _ui.button._sprite_Name.clock);
        Set(ref _ui.buttons[_ui.button._id.battery].sprite_Name, _ui.button._sprite_Name.battery);
        Set(ref _ui.buttons[_ui.button._id.name].sprite_Name, _ui.button._sprite_Name.name);
        // -------------------------------------------------- 
        UI__Init__Text();
    }
    /// <summary>
    /// Public so the toggle labels can be reset to the English defaults after Init.
    /// </summary>
    public void UI__Init__Text()
    {
        Set(ref _ui.buttons[_ui.button._id.coord].text, _ui.button._text.coord);
        Set(ref _ui.buttons[_ui.button._id.clock].text, _ui.button._text.clock);
        Set(ref _ui.buttons[_ui.button._id.battery].text, _ui.button._text.battery);
        Set(ref _ui.buttons[_ui.button._id.name].text, _ui.button._text.name);
    }
    /// <summary>
    /// The UI page is the only user of the toggle_1 panel; the other toggle pages share toggle_2.
    /// </summary>
    public void UI()
    {
        mag.ui.message.Disable(_State.menu._setting.ui, true);
        // --------------------------------------------------
        mag.ui.menu.Enable(mag.ui.menu._id.toggle_1);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_ui._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        // --------------------------------------------------
        Active(mag.ui.menu.item_Page_Root, false);
        UI__Setup();
        mag.sound.Tap();
    }
    /// <summary>
    /// Lays out toggle_1 before drawing so the slots exist in their places when filled.
    /// </summary>
    private void UI__Setup()
    {
        mag.ui.menu.Toggle_1_Layout();
        // --------------------------------------------------
        UI__Refresh();
    }
    /// <summary>
    /// Shows one toggle per UI button, hides the rest, sets each switch from its Global.setting.ui
    /// flag and hides the message area.
    /// </summary>
    private void UI__Refresh()
    {
        // Slot i is drawn from button i, which holds because ids were given out in slot order.
        for (int i = 0; i < mag.ui.menu.toggle_1_Objs.Length; i++)
        {
            if (_ui.buttons.Length > i)
            {
                // Sprite_Refresh gets the stored sprite name and Language_Set the stored label, so
                // a label changed in the button entry shows on the next refresh.
                Active(mag.ui.menu.toggle_1_Objs[i], true);
                Sprite_Refresh(ref mag.ui.menu.toggle_1_Icon_Sprites[i], _ui.buttons[i].sprite_Name, 0);
                Language_Set(mag.ui.menu.toggle_1_Text_Objs[i], ref mag.ui.menu.toggle_1_Text_Labels[i], _ui.buttons[i].text);
            }
            else Active(mag.ui.menu.toggle_1_Objs[i], false);
        }
        // ----------------------------------------------
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_1_Button_Sprites[_ui.button._id.coord], Global.setting.ui.is_Coord);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_1_Button_Sprites[_ui.button._id.clock], Global.setting.ui.is_Clock);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_1_Button_Sprites[_ui.button._id.battery], Global.setting.ui.is_Battery);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_1_Button_Sprites[_ui.button._id.name], Global.setting.ui.is_Name);
        // ----------------------------------------------
        Active(mag.ui.menu.toggle_1_Message_Root, false);
    }
    /// <summary>
    /// Shared by all four UI toggles: applies Switch to the flag passed by ref, saves the result
    /// under its key, redraws only that toggle's sprite and taps.
    /// </summary>
    private void UI__Input(ref bool Toggle, string Data_Name, int Id)
    {
        // The global flag is passed by ref, so Switch changes Global.setting itself and the save
        // writes the new value.
        Switch(ref Toggle); PlayerPrefs_Save_Bool(Data_Name, Toggle);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_1_Button_Sprites[Id], Toggle);
        mag.sound.Tap(); 
    }
    /// <summary>
    /// Each wrapper binds one global flag, its save key and its slot id; a wrong pairing would save
    /// one setting and draw another.
    /// </summary>
    public void UI__Input__Coord() { UI__Input(ref Global.setting.ui.is_Coord, Global._data_Name.setting.ui.is_Coord, _ui.button._id.coord); }
    public void UI__Input__Clock() { UI__Input(ref Global.setting.ui.is_Clock, Global._data_Name.setting.ui.is_Clock, _ui.button._id.clock); }
    public void UI__Input__Battery() { UI__Input(ref Global.setting.ui.is_Battery, Global._data_Name.setting.ui.is_Battery, _ui.button._id.battery); }
    /// <summary>
    /// Besides the shared toggle steps, the name toggle refreshes the player's name at once.
    /// </summary>
    public void UI__Input__Name() 
    {
        UI__Input(ref Global.setting.ui.is_Name, Global._data_Name.setting.ui.is_Name, _ui.button._id.name);
        // Runs after the flag is switched and saved, so Name_Refresh reads the new value.
        mag.player.Name_Refresh();
    }
    // 1-5. Graphic
    public class _Graphic
    {
        /// <summary>
        /// Filled by Graphic__Init; ids double as toggle_2 slot indexes while the graphic page is
        /// shown.
        /// </summary>
        public UI__Menu.Button[] buttons;
        public _Graphic.Button button = new Button();
            public class Button
            {
                public _Graphic.Button._Id _id = new _Graphic.Button._Id();
                    public class _Id
                    {
                        public int light, shadow, mask, number;
                    }
                public _Graphic.Button._Sprite_Name _sprite_Name = new _Graphic.Button._Sprite_Name();
                    public class _Sprite_Name
                    {
                        public string light = "UI_Menu_Setting_Light";
                        public string shadow = "UI_Menu_Setting_Tile_Shadow";
                        public string mask = "UI_Menu_Setting_View_Mask";
                    }
                public _Graphic.Button._Text _text = new _Graphic.Button._Text();
                    public class _Text
                    {
                        public string light = "LIGHT EFFECT";
                        public string shadow = "TILE SHADOW";
                        public string mask = "VIEW MASK";
                    }
            }
        public _Graphic._Text _text = new _Text();
            public class _Text
            {
                public string title = "GRAPHIC";
            }
    }
    /// <summary>
    /// Same id, array, sprite and label steps as the other groups, for the three graphic toggles.
    /// </summary>
    private void Graphic__Init()
    {
        // -------------------------------------------------- 
        int number = -1;
        Order(ref number, ref _graphic.button._id.light);
        Order(ref number, ref _graphic.button._id.shadow);
        Order(ref number, ref _graphic.button._id.mask);
        Order(ref number, ref _graphic.button._id.number);
        // -------------------------------------------------- 
        mag.ui.menu.Button__New(ref _graphic.buttons, _graphic.button._id.number);
        // -------------------------------------------------- 
        Set(ref _graphic.buttons[_graphic.button._id.light].sprite_Name, _graphic.button._sprite_Name.light);
        Set(ref _graphic.buttons[_graphic.button._id.shadow].sprite_Name, _graphic.button._sprite_Name.shadow);
        Set(ref _graphic.buttons[_graphic.button._id.mask].sprite_Name, _graphic.button._sprite_Name.mask);
        // -------------------------------------------------- 
        Graphic__Init__Text();
    }
    public void Graphic__Init__Text()
    {
        Set(ref _graphic.buttons[_graphic.button._id.light].text, _graphic.button._text.light);
        Set(ref _graphic.buttons[_graphic.button._id.shadow].text, _graphic.button._text.shadow);
        Set(ref _graphic.buttons[_graphic.button._id.mask].text, _graphic.button._text.mask);
    }
    /// <summary>
    /// Uses the shared toggle_2 panel; because multiplay, update, advertise and protect use it too,
    /// every open redraws all its slots and its message area.
    /// </summary>
    public void Graphic()
    {
        mag.ui.message.Disable(_State.menu._setting.graphic, true);
        // --------------------------------------------------
        mag.ui.menu.Enable(mag.ui.menu._id.toggle_2);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_graphic._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        // --------------------------------------------------
        Active(mag.ui.menu.item_Page_Root, false);
        Graphic__Setup();
        mag.sound.Tap();
    }
    private void Graphic__Setup()
    {
        mag.ui.menu.Toggle_2_Layout();
        // --------------------------------------------------
        Graphic__Refresh();
    }
    /// <summary>
    /// Shows one toggle per graphic button, hides spare slots, draws each switch, then hides the
    /// message area that advertise and protect may have left on.
    /// </summary>
    private void Graphic__Refresh()
    {
        // Spare toggle_2 slots must be hidden here, since another page may have left them on.
        for (int i = 0; i < mag.ui.menu.toggle_2_Objs.Length; i++)
        {
            if (_graphic.buttons.Length > i)
            {
                Active(mag.ui.menu.toggle_2_Objs[i], true);
                Sprite_Refresh(ref mag.ui.menu.toggle_2_Icon_Sprites[i], _graphic.buttons[i].sprite_Name, 0);
                Language_Set(mag.ui.menu.toggle_2_Text_Objs[i], ref mag.ui.menu.toggle_2_Text_Labels[i], _graphic.buttons[i].text);
            }
            else Active(mag.ui.menu.toggle_2_Objs[i], false);
        }
        // ----------------------------------------------
        Graphic__Refresh__Toggle();
        // Hidden after the toggles are drawn; only the advertise and protect pages show this area.
        Active(mag.ui.menu.toggle_2_Message_Root, false);
    }
    /// <summary>
    /// Split into one method per toggle so each can be redrawn alone.
    /// </summary>
    private void Graphic__Refresh__Toggle()
    {
        Graphic__Refresh__Toggle__Light();
        Graphic__Refresh__Toggle__Shadow();
        Graphic__Refresh__Toggle__Mask(); 
    }
    private void Graphic__Refresh__Toggle__Light()
    {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[_graphic.button._id.light], Global.setting.graphic.is_Light);
    }
    private void Graphic__Refresh__Toggle__Shadow()
    {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[_graphic.button._id.shadow], Global.setting.graphic.is_Shadow); 
    }
    private void Graphic__Refresh__Toggle__Mask()
    {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[_graphic.button._id.mask], Global.setting.graphic.is_Mask);
    }
    /// <summary>
    /// Same steps as UI__Input but against the toggle_2 sprites, so Id must be a graphic id while
    /// the graphic page is shown.
    /// </summary>
    private void Graphic__Input(ref bool Value, string Data_Name, int Id)
    {
        // Switch works on the global flag by ref; the saved and drawn values are the new one.
        Switch(ref Value); PlayerPrefs_Save_Bool(Data_Name, Value);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[Id], Value);
        mag.sound.Tap(); 
    }
    /// <summary>
    /// Light and shadow changes are applied through mag.graphic.Refresh_Now after the flag is
    /// saved.
    /// </summary>
    public void Graphic__Input__Light() 
    { 
        Graphic__Input(ref Global.setting.graphic.is_Light, Global._data_Name.setting.graphic.is_Light, _graphic.button._id.light);
        mag.graphic.Refresh_Now();
    }
    public void Graphic__Input__Shadow() 
    {
        Graphic__Input(ref Global.setting.graphic.is_Shadow, Global._data_Name.setting.graphic.is_Shadow, _graphic.button._id.shadow); 
        mag.graphic.Refresh_Now();
    }
    /// <summary>
    /// The mask toggle calls view_Mask.Enable instead of the graphic refresh.
    /// </summary>
    public void Graphic__Input__Mask() 
    {
        Graphic__Input(ref Global.setting.graphic.is_Mask, Global._data_Name.setting.graphic.is_Mask, _graphic.button._id.mask);
        mag.camera.view_Mask.Enable();
    }
    // 1-6. Multiplayer
    public class _Multiplayer
    {
        /// <summary>
        /// Filled by Multiplayer__Init; ids are toggle_2 slot indexes while the multiplay page is
        /// shown.
        /// </summary>
        public UI__Menu.Button[] buttons;
        public _Multiplayer.Button button = new Button();
            public class Button
            {
                public _Multiplayer.Button._Id _id = new _Multiplayer.Button._Id();
                    public class _Id
                    {
                        public int guest_Name, chat_Pop, voice_Auto_Play, number;
                    }
                public _Multiplayer.Button._Sprite_Name _sprite_Name = new _Multiplayer.Button._Sprite_Name();
                    public class _Sprite_Name
                    {
                        public string guest_Name = "UI_Menu_Setting_Name";
                        public string chat_Pop = "UI_Menu_Setting_Multiplay_Chat";
                        public string voice_Auto_Play = "UI_Menu_Setting_Multiplay_Voice";
                    }
                public _Multiplayer.Button._Text _text = new _Multiplayer.Button._Text();
                    public class _Text
                    {
                        public string guest_Name = "DISPLAY GUEST NAME";
                        public string chat_Pop = "POP UP CHAT MESSAGE";
                        public string voice_Auto_Play = "AUTO PLAY VOICE MESSAGE";
                    }
            }
        public _Multiplayer._Text _text = new _Text();
            public class _Text
            {
                public string title = "MULTIPLAY";
            }
    }
    /// <summary>
    /// Same id, array, sprite and label steps as the other groups, for the three multiplay toggles.
    /// </summary>
    private void Multiplayer__Init()
    {
        // -------------------------------------------------- 
        int number = -1;
        Order(ref number, ref _multiplayer.button._id.guest_Name);
        Order(ref number, ref _multiplayer.button._id.chat_Pop);
        Order(ref number, ref _multiplayer.button._id.voice_Auto_Play);
        Order(ref number, ref _multiplayer.button._id.number);
        // -------------------------------------------------- 
        mag.ui.menu.Button__New(ref _multiplayer.buttons, _multiplayer.button._id.number);
        // -------------------------------------------------- 
        Set(ref _multiplayer.buttons[_multiplayer.button._id.guest_Name].sprite_Name, _multiplayer.button._sprite_Name.guest_Name);
        Set(ref _multiplayer.buttons[_multiplayer.button._id.chat_Pop].sprite_Name, _multiplayer.button._sprite_Name.chat_Pop);
        Set(ref _multiplayer.buttons[_multiplayer.button._id.voice_Auto_Play].sprite_Name, _multiplayer.button._sprite_Name.voice_Auto_Play);
        // -------------------------------------------------- 
        Multiplayer__Init__Text();
    }
    /// <summary>
    /// Public so the multiplay labels can be reset to the English defaults after Init.
    /// </summary>
    public void Multiplayer__Init__Text()
    {
        Set(ref _multiplayer.buttons[_multiplayer.button._id.guest_Name].text, _multiplayer.button._text.guest_Name);
        Set(ref _multiplayer.buttons[_multiplayer.button._id.chat_Pop].text, _multiplayer.button._text.chat_Pop);
        Set(ref _multiplayer.buttons[_multiplayer.button._id.voice_Auto_Play].text, _multiplayer.button._text.voice_Auto_Play);
    }
    /// <summary>
    /// Opens the shared toggle_2 panel, as Graphic does, with the multiplay title.
    /// </summary>
    public void Multiplayer()
    {
        mag.ui.message.Disable(_State.menu._setting.multiplayer, true);
        // --------------------------------------------------
        mag.ui.menu.Enable(mag.ui.menu._id.toggle_2);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_multiplayer._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        // --------------------------------------------------
        Active(mag.ui.menu.item_Page_Root, false);
        Multiplayer__Setup();
        mag.sound.Tap();
    }
    /// <summary>
    /// Does its drawing inline rather than through a Refresh method, but in the same order as
    /// Graphic__Refresh.
    /// </summary>
    private void Multiplayer__Setup()
    {
        mag.ui.menu.Toggle_2_Layout();
        // -------------------------------------------------- 
        for (int i = 0; i < mag.ui.menu.toggle_2_Objs.Length; i++)
        {
            // Shows one slot per multiplay button and hides the rest, since toggle_2 may still
            // show another page's slots.
            if (_multiplayer.buttons.Length > i)
            {
                Active(mag.ui.menu.toggle_2_Objs[i], true);
                Sprite_Refresh(ref mag.ui.menu.toggle_2_Icon_Sprites[i], _multiplayer.buttons[i].sprite_Name, 0);
                Language_Set(mag.ui.menu.toggle_2_Text_Objs[i], ref mag.ui.menu.toggle_2_Text_Labels[i], _multiplayer.buttons[i].text);
            }
            else Active(mag.ui.menu.toggle_2_Objs[i], false);
        }
        // ----------------------------------------------
        Multiplayer__Refresh__Toggle();
        // The message area is hidden because this page has no message.
        Active(mag.ui.menu.toggle_2_Message_Root, false);
    }
    /// <summary>
    /// Sets each switch sprite from its Global.setting.multiplayer flag.
    /// </summary>
    private void Multiplayer__Refresh__Toggle()
    {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[_multiplayer.button._id.guest_Name], Global.setting.multiplayer.guest_Name);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[_multiplayer.button._id.chat_Pop], Global.setting.multiplayer.chat_Pop);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[_multiplayer.button._id.voice_Auto_Play], Global.setting.multiplayer.voice_Auto_Play);
    }
    /// <summary>
    /// Same pattern as Graphic__Input: switch, save, redraw one toggle_2 sprite, tap.
    /// </summary>
    private void Multiplayer__Input(ref bool Value, string Data_Name, int Id)
    {
        Switch(ref Value); PlayerPrefs_Save_Bool(Data_Name, Value);
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[Id], Value);
        mag.sound.Tap(); 
    }
    /// <summary>
    /// The guest name toggle also refreshes guest names right away, after the new value is saved.
    /// </summary>
    public void Multiplayer__Input__Guest_Name() 
    {
        Multiplayer__Input(ref Global.setting.multiplayer.guest_Name, Global._data_Name.setting.multiplayer.guest_Name, _multiplayer.button._id.guest_Name);
        mag.guest.Name_Refresh();
    }
    /// <summary>
    /// Chat and voice toggles only store the flag; nothing else is refreshed here.
    /// </summary>
    public void Multiplayer__Input__Chat() 
    {
        Multiplayer__Input(ref Global.setting.multiplayer.chat_Pop, Global._data_Name.setting.multiplayer.chat_Pop, _multiplayer.button._id.chat_Pop);
    }
    public void Multiplayer__Input__Voice() 
    { 
        Multiplayer__Input(ref Global.setting.multiplayer.voice_Auto_Play, Global._data_Name.setting.multiplayer.voice_Auto_Play, _multiplayer.button._id.voice_Auto_Play);
    }
    // 1-7. Player
    public class _Player
    {
        /// <summary>
        /// The player page has no button array; it uses a single choice row whose two slots are
        /// left and right.
        /// </summary>
        public _Player.Button button = new Button();
        public class Button
        {
            public _Player.Button._Sprite_Name _sprite_Name = new _Player.Button._Sprite_Name();
            public class _Sprite_Name
            {
                public string strong_Hand = "UI_Menu_Setting_Hand";
            }
            public _Player.Button._Text _text = new _Player.Button._Text();
            public class _Text
            {
                public string strong_Hand = "STRONG HAND";
                public string left = "LEFT";
                public string right = "RIGHT";
            }
            /// <summary>
            /// strong_Hand holds the ids for the two slots, given out by Player__Init.
            /// </summary>
            public _Player.Button.Strong_Hand strong_Hand = new _Player.Button.Strong_Hand();
            public class Strong_Hand
            {
                /// <summary>
                /// These ids come from the same counter as the other groups, so left is given
                /// before right.
                /// </summary>
                public int left, right;
            }
        }
        public _Player._Text _text = new _Text();
        public class _Text
        {
            public string title = "PLAYER";
        }
    }
    /// <summary>
    /// Only gives out the left and right ids; no buttons array is made for this page.
    /// </summary>
    private void Player__Init()
    {
        // -------------------------------------------------- 
        int number = -1;
        Order(ref number, ref _player.button.strong_Hand.left);
        Order(ref number, ref _player.button.strong_Hand.right);
        // -------------------------------------------------- 
    }
    /// <summary>
    /// Opens the choice panel, which only this page uses.
    /// </summary>
    public void Player()
    {
        mag.ui.message.Disable(_State.menu._setting.player, true);
        // --------------------------------------------------
        mag.ui.menu.Enable(mag.ui.menu._id.choice);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_player._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        // --------------------------------------------------
        Active(mag.ui.menu.item_Page_Root, false);
        Player__Setup();
        mag.sound.Tap();
    }
    /// <summary>
    /// Lays out the choice panel before drawing it.
    /// </summary>
    private void Player__Setup()
    {
        mag.ui.menu.Choice_Layout();
        // --------------------------------------------------
        Player__Refresh();
    }
    /// <summary>
    /// Uses choice row 0 only: rows 1 and 2 are hidden, then the row icon, row label and both slot
    /// labels are written before the slots are lit.
    /// </summary>
    private void Player__Refresh()
    {
        // choice_Objs needs at least three rows for these indexes.
        Active(mag.ui.menu.choice_Objs[1], false);
        Active(mag.ui.menu.choice_Objs[2], false);
        Sprite_Refresh(ref mag.ui.menu.choice_Icon_Sprites[0], _player.button._sprite_Name.strong_Hand, 0);
        Language_Set(mag.ui.menu.choice_Text_Objs[0], ref mag.ui.menu.choice_Text_Labels[0], _player.button._text.strong_Hand);
        // Slot 0 of row 0 is labelled left and slot 1 right, matching Player__Refresh__Slot.
        Language_Set(mag.ui.menu.choice_Slot_Text_Objs[0][0], ref mag.ui.menu.choice_Slot_Text_Labels[0][0], _player.button._text.left);
        Language_Set(mag.ui.menu.choice_Slot_Text_Objs[0][1], ref mag.ui.menu.choice_Slot_Text_Labels[0][1], _player.button._text.right);
        Player__Refresh__Slot();
    }
    /// <summary>
    /// Lights one of the two slots by adding str_On or str_Off to the shared choice sprite name.
    /// </summary>
    private void Player__Refresh__Slot()
    {
        // A stored 0 lights slot 0 (left); any other value lights slot 1 (right).
        if (Global.setting.player.strong_Hand == 0)
        {
            Sprite_Refresh(ref mag.ui.menu.choice_Slot_Sprites[0][0], mag.ui.menu._choice.sprite_Name + str_On, 0);
            Sprite_Refresh(ref mag.ui.menu.choice_Slot_Sprites[0][1], mag.ui.menu._choice.sprite_Name + str_Off, 0);
        }
        else
        {
           Sprite_Refresh(ref mag.ui.menu.choice_Slot_Sprites[0][0], mag.ui.menu._choice.sprite_Name + str_Off, 0);
           Sprite_Refresh(ref mag.ui.menu.choice_Slot_Sprites[0][1], mag.ui.menu._choice.sprite_Name + str_On, 0);
        }
    }
    /// <summary>
    /// Takes the chosen slot id; re-picking the current hand saves nothing and only plays the tap.
    /// </summary>
    public void Player__Input__Strong_Hand(int Id)
    {
        // Skipping an unchanged value avoids a needless save and video button refresh.
        if (Global.setting.player.strong_Hand != Id)
        {
            // Saves Id under the strong hand key through the global passed by ref, and
            // Player__Refresh__Slot then reads that global to light the new slot.
            PlayerPrefs_Save(Global._data_Name.setting.player.strong_Hand, ref Global.setting.player.strong_Hand, Id);
            Player__Refresh__Slot();
            // Lets the gameplay video layer update its strong hand button after the change is
            // saved.
            mag.ui.menu.mag.ui.gameplay.video.Button__Strong_Hand();
        }
        // The tap plays whether or not the value changed.
        mag.sound.Tap(); 
    }
    // 1-8. Language
    /* ------------------
    * "UI__Menu__Setting__Language.cs"
    * ------------------ */
    // 1-9. Update
    public class __Update
    {
        /// <summary>
        /// A single toggle with a fixed sprite and label, so no id list or array is needed.
        /// </summary>
        public __Update.Button button = new Button();
        public class Button
        {
            public string sprite_Name = "UI_Menu_Setting_Tips";
            public string text = "SHOW UPDATE MESSAGE";
        }
        public __Update._Text _text = new _Text();
        public class _Text
        {
            public string title = "UPDATE";
        }
    }
    /// <summary>
    /// Named _Update rather than Update, and opens the shared toggle_2 panel with only slot 0 in
    /// use.
    /// </summary>
    public void _Update()
    {
        mag.ui.message.Disable(_State.menu._setting.update, true);
        // --------------------------------------------------
        mag.ui.menu.Enable(mag.ui.menu._id.toggle_2);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(__update._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        // --------------------------------------------------
        Active(mag.ui.menu.item_Page_Root, false);
        Update__Setup();
        mag.sound.Tap();
    }
    private void Update__Setup()
    {
        mag.ui.menu.Toggle_2_Layout();
        // -------------------------------------------------- 
        Update__Refresh();
    }
    /// <summary>
    /// Shows slot 0 only, hides the message area, then writes the icon, label and switch for that
    /// slot.
    /// </summary>
    private void Update__Refresh()
    {
        for (int i = 0; i < mag.ui.menu.toggle_2_Objs.Length; i++)
        {
            // Slot 0 is the single toggle on this page; every other toggle_2 slot is turned off.
            if (i == 0) Active(mag.ui.menu.toggle_2_Objs[i], true);
            else Active(mag.ui.menu.toggle_2_Objs[i], false);
        }
        // ----------------------------------------------
        Active(mag.ui.menu.toggle_2_Message_Root, false);
        // Writing the icon and label each time is needed because slot 0 may still hold another
        // page's content.
        Sprite_Refresh(ref mag.ui.menu.toggle_2_Icon_Sprites[0], __update.button.sprite_Name, 0);
        Language_Set(mag.ui.menu.toggle_2_Text_Objs[0], ref mag.ui.menu.toggle_2_Text_Labels[0], __update.button.text);
        Update__Refresh__Toggle();
    }
    /// <summary>
    /// Draws the switch from Global.setting.update.show_Message at slot 0.
    /// </summary>
    private void Update__Refresh__Toggle()
    {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[0], Global.setting.update.show_Message);
    }
    /// <summary>
    /// Switches the flag, saves it, redraws slot 0 and taps; the change has no other effect here.
    /// </summary>
    public void Update__Input__Show_Message() 
    { 
        Switch(ref Global.setting.update.show_Message); PlayerPrefs_Save_Bool(Global._data_Name.setting.update.show_Message, Global.setting.update.show_Message);
        Update__Refresh__Toggle();
        mag.sound.Tap(); 
    }
    // 1-10. Advertise
    public class _Advertise
    {
        /// <summary>
        /// One toggle plus a message shown only while Global.iaped is false.
        /// </summary>
        public _Advertise.Button button = new Button();
        public class Button
        {
            public string sprite_Name = "UI_Menu_Shop_Get_Candys";
            public string text = "FREE CANDYS POP UP";
        }
        public _Advertise._Text _text = new _Text();
        public class _Text
        {
            public string title = "ADVERTISE";
            /// <summary>
            /// Shown in the message area until Global.iaped is true, the same flag that gates
            /// Advertise__Input__Ad_Pop.
            /// </summary>
            public string message = "AFTER YOU BUY ANYONE CANDYS PACK IN THE SHOP, TO BE ABLE TO CLOSE THIS SETTING.";
        }
    }
    /// <summary>
    /// Opens the shared toggle_2 panel with only slot 0 in use.
    /// </summary>
    public void Advertise()
    {
        mag.ui.message.Disable(_State.menu._setting.advertise, true);
        // --------------------------------------------------
        mag.ui.menu.Enable(mag.ui.menu._id.toggle_2);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_advertise._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        // --------------------------------------------------
        Active(mag.ui.menu.item_Page_Root, false);
        Advertise__Setup();
        mag.sound.Tap();
    }
    private void Advertise__Setup()
    {
        mag.ui.menu.Toggle_2_Layout();
        // -------------------------------------------------- 
        Advertise__Refresh();
    }
    /// <summary>
    /// Shows slot 0, writes its icon, label and switch, then sets the message area from
    /// Global.iaped.
    /// </summary>
    private void Advertise__Refresh()
    {
        for (int i = 0; i < mag.ui.menu.toggle_2_Objs.Length; i++)
        {
            // Only slot 0 stays on; other slots from a prior page are hidden.
            if (i == 0) Active(mag.ui.menu.toggle_2_Objs[i], true);
            else Active(mag.ui.menu.toggle_2_Objs[i], false);
        }
        // ----------------------------------------------
        Active(mag.ui.menu.toggle_2_Message_Root, true);
        // Slot 0 is written each time because other pages reuse it.
        Sprite_Refresh(ref mag.ui.menu.toggle_2_Icon_Sprites[0], _advertise.button.sprite_Name, 0);
        Language_Set(mag.ui.menu.toggle_2_Text_Objs[0], ref mag.ui.menu.toggle_2_Text_Labels[0], _advertise.button.text);
        Advertise__Refresh__Toggle();

        // The message's final visibility is set here by Global.iaped, whatever the earlier Active
        // call set.
        if(!Global.iaped)
        {
            Active(mag.ui.menu.toggle_2_Message_Root, true);
            // The message is set with the dynamic font type, unlike the button labels.
            Language_Set(mag.ui.menu.toggle_2_Message_Objs, ref mag.ui.menu.toggle_2_Message_Labels, _advertise._text.message, _Language.font_Type.dynamic);
        }
        else
            Active(mag.ui.menu.toggle_2_Message_Root, false);
    }
    /// <summary>
    /// Draws the switch from Global.setting.advertise.is_Ad_Pop at slot 0.
    /// </summary>
    private void Advertise__Refresh__Toggle()
    {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[0], Global.setting.advertise.is_Ad_Pop);
    }
    /// <summary>
    /// Input is ignored while Global.iaped is false: no change, no save, and no tap.
    /// </summary>
    public void Advertise__Input__Ad_Pop() 
    {
        // Only with Global.iaped true can the pop-up flag be switched and saved.
        if (Global.iaped)
        {
            Switch(ref Global.setting.advertise.is_Ad_Pop); PlayerPrefs_Save_Bool(Global._data_Name.setting.advertise.is_Ad_Pop, Global.setting.advertise.is_Ad_Pop);
            Advertise__Refresh__Toggle();
            mag.sound.Tap(); 
        }
    }
    // 1-11. Protect
    public class _Protect
    {
        /// <summary>
        /// One toggle with a message that is always shown; its label text is picked by
        /// Protect__Init__Text.
        /// </summary>
        public _Protect.Button button = new Button();
        public class Button
        {
            public string sprite_Name = "UI_Menu_Setting_IAP";
            public string text = "IN APP PURCHASE";
            /// <summary>
            /// Holds both label options; Protect__Init__Text copies the android one into text.
            /// </summary>
            public _Protect.Button._Text _text = new _Text();
            public class _Text
            {
                public string ios = "IN APP PURCHASE";
                public string android = "In-app Billing";
            }
        }
        public _Protect._Text _text = new _Text();
        public class _Text
        {
            public string title = "CHILD PROTECT";
            /// <summary>
            /// Always shown under the toggle, whatever the toggle's value.
            /// </summary>
            public string message = "IF CLOSE, YOU CAN NOT BUY CANDYS BY PAYING. BUT YOU CAN STILL GET FREE CANDYS BY WATCHING VIDEO ADVERTISE.";
        }
    }
    /// <summary>
    /// Public so the label can be set again after Init; it always copies the android label.
    /// </summary>
    public void Protect__Init__Text()
    {
        Set(ref _protect.button.text, _protect.button._text.android);
    }
    /// <summary>
    /// Opens the shared toggle_2 panel with only slot 0 in use, titled from _protect._text.
    /// </summary>
    public void Protect()
    {
        mag.ui.message.Disable(_State.menu._setting.protect, true);
        // --------------------------------------------------
        mag.ui.menu.Enable(mag.ui.menu._id.toggle_2);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_protect._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        // --------------------------------------------------
        Active(mag.ui.menu.item_Page_Root, false);
        Protect__Setup();
        mag.sound.Tap();
    }
    private void Protect__Setup()
    {
        mag.ui.menu.Toggle_2_Layout();
        // -------------------------------------------------- 
        Protect__Refresh();
    }
    /// <summary>
    /// Shows slot 0, writes its icon, label and switch, then shows the message area with the
    /// protect message.
    /// </summary>
    private void Protect__Refresh()
    {
        for (int i = 0; i < mag.ui.menu.toggle_2_Objs.Length; i++)
        {
            // Hides every other toggle_2 slot so no other page's toggles remain.
            if (i == 0) Active(mag.ui.menu.toggle_2_Objs[i], true);
            else Active(mag.ui.menu.toggle_2_Objs[i], false);
        }
        // --------------------------------------------------
        Active(mag.ui.menu.toggle_2_Message_Root, true);
        // Slot 0 is the only slot used; Protect__Refresh__Toggle also draws at index 0.
        int number = 0;
        Sprite_Refresh(ref mag.ui.menu.toggle_2_Icon_Sprites[number], _protect.button.sprite_Name, 0);
        Language_Set(mag.ui.menu.toggle_2_Text_Objs[number], ref mag.ui.menu.toggle_2_Text_Labels[number], _protect.button.text);
        Protect__Refresh__Toggle();
        // --------------------------------------------------
        Active(mag.ui.menu.toggle_2_Message_Root, true);
        // Unlike the advertise page, the message is always shown here, not gated by Global.iaped,
        // and uses the dynamic font type.
        Language_Set(mag.ui.menu.toggle_2_Message_Objs, ref mag.ui.menu.toggle_2_Message_Labels, _protect._text.message, _Language.font_Type.dynamic);
    }
    /// <summary>
    /// Draws the switch from Global.setting.protect.is_IAP at slot 0.
    /// </summary>
    private void Protect__Refresh__Toggle()
    {
        mag.ui.menu.Toggle_Refresh(ref mag.ui.menu.toggle_2_Button_Sprites[0], Global.setting.protect.is_IAP);
    }
    /// <summary>
    /// Switches is_IAP, saves it, redraws slot 0 and taps, with no check on Global.iaped.
    /// </summary>
    public void Protect__Input__IAP() 
    {
        // Switch works on the global flag by ref, so the save and the redraw both use the new
        // value.
        Switch(ref Global.setting.protect.is_IAP); PlayerPrefs_Save_Bool(Global._data_Name.setting.protect.is_IAP, Global.setting.protect.is_IAP);
        Protect__Refresh__Toggle();
        mag.sound.Tap(); 
    }
}
