/*
 * Runs an on-screen piano keyboard during gameplay: it builds the key prefab, turns key touches
 * into piano notes, and undoes all of it on close. Each frame, Input_Start moves the current key
 * row into the previous one and clears it. Key and step-button handlers then mark what is held,
 * and Input_End compares the two rows to stop released notes and raise keys. Chromatic key ids
 * drive sound choice and bookkeeping, while separate white and black ids index the prefab's sprite
 * arrays. Every note started is recorded per key so the same note can be stopped later, and mapped
 * to a second id for mag.multi.passage.
 */
using UnityEngine;

public class UI__Gameplay__Piano : MyBehaviour
{
    /// <summary>
    /// Central access point used here for sound playback, UI alpha values, game state, the player
    /// and mag.multi.passage.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Gameplay UI owner: gives the parent root for the prefab, receives it in its roots array, and
    /// owns the action button hidden while the piano is open.
    /// </summary>
    public UI__Gameplay gp;
    /// <summary>
    /// Shared instrument logic that holds the tone step, the input timing indices, the
    /// UI/music/sound settings and the sound offset this piano reads and changes.
    /// </summary>
    public UI__Gameplay__Instrument instrument;
    public GameObject prefab;
    /// <summary>
    /// Instance created from prefab by Instantiate; it stays null until then and is destroyed again
    /// in _Destory.
    /// </summary>
    GameObject obj;
    /// <summary>
    /// Component on obj that exposes the key sprites, step buttons and anchors; most methods index
    /// into it, so they need Instantiate to have run first.
    /// </summary>
    [System.NonSerialized] public UI__Gameplay__Piano__Prefab cls;
    /// <summary>
    /// True between _Start and Close; Term_Active and Term_Active_Sound both read it.
    /// </summary>
    [System.NonSerialized] public bool active;
    /// <summary>
    /// Keyboard id tables, key press state and display constants shared by every handler in this
    /// class.
    /// </summary>
    public _Keyboard _keyboard = new _Keyboard();
    public class _Keyboard
    {
        /// <summary>
        /// Set on the first key press in a frame and cleared by Input_Start, so Player_Sprite
        /// notifies the player at most once per frame.
        /// </summary>
        public bool is_Input;
        public Id id = new Id();
        public class Id
        {
            /// <summary>
            /// Chromatic key ids, c through c_High. They index keys rows and sounds, and every
            /// sound lookup compares against them.
            /// </summary>
            public int c, c_Sharp;
            public int d, d_Sharp;
            public int e;
            public int f, f_Sharp;
            public int g, g_Sharp;
            public int a, a_Sharp;
            public int b;
            public int c_High;
            /// <summary>
            /// Positions among the eight white keys only; they index cls.key_White_Sprite_Objs, and
            /// the white Began/Stationary handlers receive these values.
            /// </summary>
            public White white = new White();
            public class White
            {
                public int c, d, e, f, g, a, b;
                public int c_High;
            }
            /// <summary>
            /// Positions among the five black keys only; they index cls.key_Black_Sprites and are
            /// the values the black handlers receive.
            /// </summary>
            public Black black = new Black();
            public class Black
            {
                public int c_Sharp;
                public int d_Sharp;
                public int f_Sharp;
                public int g_Sharp;
                public int a_Sharp;
            }
        }
        public Position position = new Position();
        public class Position
        {
            /// <summary>
            /// Y offset given to a pressed white key sprite; Key_Sprite_Up puts it back to 0.
            /// </summary>
            public int offset_Y = -3;
        }
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            /// <summary>
            /// Base sprite name for black keys; str_Up or str_Down is appended to choose the raised
            /// or pressed image.
            /// </summary>
            public string black = "UI_Gameplay_Piano_Key_Black";
        }
        public Input input = new Input();
        public class Input
        {
            /// <summary>
            /// One row per input timing slot (instrument._input.timing.number of them), each a held
            /// flag per chromatic id; the prev and now timing indices pick the rows compared in
            /// Input_End.
            /// </summary>
            public bool[][] keys;
            /// <summary>
            /// Indexed by chromatic id. Holds the note last started for that key.
            /// </summary>
            public int[] sounds;
        }
    }

    /// <summary>
    /// Must run before any input handler, because it sizes the arrays they index and fills in all
    /// key ids.
    /// </summary>
    public void Init()
    {
        Init_Array();
    }
    void Init_Array()
    {
        // One row per timing slot; each row is created further down, once the chromatic key count
        // is known.
        _keyboard.input.keys = new bool[instrument._input.timing.number][];
        // Each id group starts its counter at -1 and hands it to Order together with every id
        // field in turn, so ids follow the listed order.
        int num = -1;
        Order(ref num, ref _keyboard.id.c);
        Order(ref num, ref _keyboard.id.c_Sharp);
        Order(ref num, ref _keyboard.id.d);
        Order(ref num, ref _keyboard.id.d_Sharp);
        Order(ref num, ref _keyboard.id.e);
        Order(ref num, ref _keyboard.id.f);
        Order(ref num, ref _keyboard.id.f_Sharp);
        Order(ref num, ref _keyboard.id.g);
        Order(ref num, ref _keyboard.id.g_Sharp);
        Order(ref num, ref _keyboard.id.a);
        Order(ref num, ref _keyboard.id.a_Sharp);
        Order(ref num, ref _keyboard.id.b);
        Order(ref num, ref _keyboard.id.c_High);
        // After the thirteen chromatic Order calls the counter is one short of the count, so it is
        // raised by one to give the length of sounds and of each keys row.
        num++;
        _keyboard.input.sounds = new int[num];
        // Every timing row gets the same length and is cleared, so prev and now can be compared
        // index by index from the first frame.
        for (int i = 0; i < _keyboard.input.keys.Length; i++)
        {
            _keyboard.input.keys[i] = new bool[num];
            Falses(ref _keyboard.input.keys[i]);
        }

        // White ids are numbered on their own, separate from the chromatic ids, because they index
        // the eight white sprites.
        num = -1;
        Order(ref num, ref _keyboard.id.white.c);
        Order(ref num, ref _keyboard.id.white.d);
        Order(ref num, ref _keyboard.id.white.e);
        Order(ref num, ref _keyboard.id.white.f);
        Order(ref num, ref _keyboard.id.white.g);
        Order(ref num, ref _keyboard.id.white.a);
        Order(ref num, ref _keyboard.id.white.b);
        Order(ref num, ref _keyboard.id.white.c_High);
        // Black ids restart at -1 as well, so they number the five black sprites regardless of the
        // white ids.
        num = -1;
        Order(ref num, ref _keyboard.id.black.c_Sharp);
        Order(ref num, ref _keyboard.id.black.d_Sharp);
        Order(ref num, ref _keyboard.id.black.f_Sharp);
        Order(ref num, ref _keyboard.id.black.g_Sharp);
        Order(ref num, ref _keyboard.id.black.a_Sharp);
    }
    /// <summary>
    /// Opens the piano. Instantiate runs first because every later step reads fields of cls.
    /// </summary>
    public void _Start()
    {
        Instantiate();
        // Set before the refreshes, so Term_Active and Term_Active_Sound see the piano as open
        // from here on.
        True(ref active);

        // Each session starts on the middle step, where key c plays the c_4 note.
        Set(ref instrument._tone.step, instrument._tone._step.middle);
        instrument._Start();
        instrument.Open_Arrow_Key_Change();
        // Passes the prefab's step button objects to the instrument; both buttons must already
        // exist on cls.
        instrument.Step_Strong_Hand(
            cls.anchor_Left_Obj,
            cls.button_Step_Pivot,
            cls.button_Upper_Sprite_Obj,
            cls.button_Lower_Sprite_Obj
        );
        Setting_Refresh();
        Step__Refresh();
        // The gameplay action button is hidden while the piano is open; Close shows it again.
        False(gp.button_Action);
        // Puts every white key at rest height and every black key on its up sprite, so no key
        // looks pressed from an earlier session.
        PosSetsY(cls.key_White_Sprite_Objs, 0f);
        Sprites_Refresh(ref cls.key_Black_Sprites, _keyboard.sprite_Name.black + str_Up, 0);
    }
    /// <summary>
    /// Reverses _Start: clears active, destroys the prefab, closes the instrument and its arrow key
    /// change, and shows the action button again.
    /// </summary>
    public void Close()
    {
        False(ref active);
        _Destory();
        instrument.Close();
        instrument.Close_Arrow_Key_Change();
        True(gp.button_Action);
    }

    /// <summary>
    /// Builds the piano from prefab under gp.root. Everything inside the block runs only when
    /// Term__ObjInstantiate returns true.
    /// </summary>
    void Instantiate()
    {
        if (Term__ObjInstantiate(ref obj, prefab, gp.root, "Piano"))
        {
            cls = obj.GetComponent<UI__Gameplay__Piano__Prefab>();
            // Anchor groups are pushed to the screen edges: top and right at plus half height and
            // width, bottom and left at the values MyExtension.Opposite gives for them.
            PosSetsY(cls.anchor_Top_Objs, _Screen._anchor.height_Half);
            PosSetsY(cls.anchor_Bottom_Objs, MyExtension.Opposite(_Screen._anchor.height_Half));
            PosSetsX(cls.anchor_Left_Objs, MyExtension.Opposite(_Screen._anchor.width_Half));
            PosSetsX(cls.anchor_Right_Objs, _Screen._anchor.width_Half);
            // Registers the instance in the gameplay roots array at the piano slot.
            gp.roots[gp._roots.id.piano] = obj;
            cls.Init();
        }
    }
    /// <summary>
    /// Skips everything when obj is null, so calling Close when nothing was built destroys nothing.
    /// </summary>
    void _Destory()
    {
        if (obj != null)
        {
            // The component is destroyed before its GameObject; both are taken from the instance
            // built in Instantiate.
            Destroy(cls);
            Destroy(obj);
        }
    }

    /// <summary>
    /// Brings the UI, music and sound buttons on cls in line with the instrument's current
    /// settings.
    /// </summary>
    void Setting_Refresh()
    {
        Setting_UI_Refresh();
        Setting_Music_Refresh();
        Setting_Sound_Refresh();
    }
    void Setting_UI_Refresh()
    {
        instrument.Setting_UI_Refresh(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj);
    }
    void Setting_Music_Refresh()
    {
        instrument.Setting_Music_Refresh(ref cls.button_Music_Sprite);
    }
    void Setting_Sound_Refresh()
    {
        instrument.Setting_Sound_Refresh(ref cls.button_Sound_Sprite);
    }
    /// <summary>
    /// Shows the upper and lower step buttons at full alpha when the UI setting is on, and at the
    /// off alpha otherwise; nothing happens while cls is null.
    /// </summary>
    void Step__Refresh()
    {
        if (cls != null)
        {
            if (instrument._setting.ui)
            {
                Sprite_Alpha(ref cls.button_Upper_Sprite, mag.ui.button.alpha.on);
                Sprite_Alpha(ref cls.button_Lower_Sprite, mag.ui.button.alpha.on);
            }
            else
            {
                Sprite_Alpha(ref cls.button_Upper_Sprite, mag.ui.button.alpha.off);
                Sprite_Alpha(ref cls.button_Lower_Sprite, mag.ui.button.alpha.off);
            }
        }
    }
    /// <summary>
    /// Toggles the UI setting through the instrument, then updates the step button alpha and shows
    /// or hides the key labels to match.
    /// </summary>
    public void Input_UI()
    {
        instrument.Input_UI(ref cls.button_UI_Sprite, cls.button_Music_Obj, cls.button_Sound_Obj, cls.tone_Obj, ref cls.tone_Sprite);
        Step__Refresh();
        if (cls != null)
        {
            // Key text labels are visible only while instrument._setting.ui is true.
            Actives(cls.key_Text_Objs, instrument._setting.ui);
        }
    }
    public void Input_Music()
    {
        instrument.Input_Music(ref cls.button_Music_Sprite);
    }
    public void Input_Sound()
    {
        instrument.Input_Sound(ref cls.button_Sound_Sprite);
    }

    /// <summary>
    /// First half of the per-frame key cycle; key handlers must run between this and Input_End.
    /// Nothing happens unless Term_Active is true.
    /// </summary>
    public void Input_Start()
    {
        if (Term_Active())
        {
            // The now row is handed over to the prev row before being cleared, so Input_End can
            // tell which keys were held in the last frame.
            Actives(ref _keyboard.input.keys[instrument._input.timing.prev], _keyboard.input.keys[instrument._input.timing.now]);
            // Step button flags are cleared each frame; only a Began or Stationary call in this
            // frame sets them again.
            False(ref instrument._tone.input.upper);
            False(ref instrument._tone.input.lower);
            // Clears every key in the now row, so a key counts as held only if a handler marks it
            // again this frame.
            Falses(ref _keyboard.input.keys[instrument._input.timing.now]);
            False(ref _keyboard.is_Input);
        }
    }
    /// <summary>
    /// Closes the frame: a tone step whose button is no longer held drops back to middle, then
    /// notes end and keys rise.
    /// </summary>
    public void Input_End()
    {
        if (Term_Active())
        {
            // Example: the player holds upper, so the step is upper; once no Input_Upper call
            // arrives in a frame, upper stays false and the step returns to middle.
            if (instrument._tone.step == instrument._tone._step.upper)
            {
                if (!instrument._tone.input.upper)
                {
                    Tone_Set(instrument._tone._step.middle);
                }
            }
            else if (instrument._tone.step == instrument._tone._step.lower)
            {
                if (!instrument._tone.input.lower)
                {
                    Tone_Set(instrument._tone._step.middle);
                }
            }
            // Walks every chromatic id, comparing the previous frame's row with this one.
            for (int i = 0; i < _keyboard.input.keys[instrument._input.timing.prev].Length; i++)
            {
                // Held last frame but not this frame means released, so the note recorded for that
                // key is stopped.
                if (_keyboard.input.keys[instrument._input.timing.prev][i] && !_keyboard.input.keys[instrument._input.timing.now][i])
                {
                    Input_Key_End(i);
                }
                // Every key not held now is drawn as raised, including ones that were already up.
                if (!_keyboard.input.keys[instrument._input.timing.now][i])
                {
                    Key_Sprite_Up(i);
                }
            }
        }
    }

    /// <summary>
    /// Pressing the upper step button marks it held and moves the tone up at once; Input_End moves
    /// it back to middle when the hold ends.
    /// </summary>
    public void Input_Upper_Began()
    {
        True(ref instrument._tone.input.upper);
        Tone_Set(instrument._tone._step.upper);
    }
    /// <summary>
    /// Keeps the upper step held for this frame without calling Tone_Set again.
    /// </summary>
    public void Input_Upper_Stationary()
    {
        True(ref instrument._tone.input.upper);
    }
    public void Input_Lower_Began()
    {
        True(ref instrument._tone.input.lower);
        Tone_Set(instrument._tone._step.lower);
    }
    public void Input_Lower_Stationary()
    {
        True(ref instrument._tone.input.lower);
    }
    /// <summary>
    /// Lets the instrument change the step and refresh the tone object and sprite on cls.
    /// </summary>
    void Tone_Set(int Step)
    {
        instrument.Tone_Set(cls.tone_Obj, ref cls.tone_Sprite, Step);
    }

    /// <summary>
    /// Turns a white key position into its chromatic id. Example: the white id of e becomes
    /// _keyboard.id.e. A value matching no white id does nothing.
    /// </summary>
    public void Input_Key_White_Began(int Id)
    {
        if (Id == _keyboard.id.white.c)
        {
            Input_Key_Began(_keyboard.id.c);
        }
        else if (Id == _keyboard.id.white.d)
        {
            Input_Key_Began(_keyboard.id.d);
        }
        else if (Id == _keyboard.id.white.e)
        {
            Input_Key_Began(_keyboard.id.e);
        }
        else if (Id == _keyboard.id.white.f)
        {
            Input_Key_Began(_keyboard.id.f);
        }
        else if (Id == _keyboard.id.white.g)
        {
            Input_Key_Began(_keyboard.id.g);
        }
        else if (Id == _keyboard.id.white.a)
        {
            Input_Key_Began(_keyboard.id.a);
        }
        else if (Id == _keyboard.id.white.b)
        {
            Input_Key_Began(_keyboard.id.b);
        }
        else if (Id == _keyboard.id.white.c_High)
        {
            Input_Key_Began(_keyboard.id.c_High);
        }
    }
    /// <summary>
    /// Same conversion for black keys. Example: the black id of f_Sharp becomes
    /// _keyboard.id.f_Sharp. Unmatched values are ignored.
    /// </summary>
    public void Input_Key_Black_Began(int Id)
    {
        if (Id == _keyboard.id.black.c_Sharp)
        {
            Input_Key_Began(_keyboard.id.c_Sharp);
        }
        else if (Id == _keyboard.id.black.d_Sharp)
        {
            Input_Key_Began(_keyboard.id.d_Sharp);
        }
        else if (Id == _keyboard.id.black.f_Sharp)
        {
            Input_Key_Began(_keyboard.id.f_Sharp);
        }
        else if (Id == _keyboard.id.black.g_Sharp)
        {
            Input_Key_Began(_keyboard.id.g_Sharp);
        }
        else if (Id == _keyboard.id.black.a_Sharp)
        {
            Input_Key_Began(_keyboard.id.a_Sharp);
        }
    }
    /// <summary>
    /// A fresh touch marks the key held in the now row and always starts its note, even if the key
    /// was held last frame.
    /// </summary>
    void Input_Key_Began(int Id)
    {
        True(ref _keyboard.input.keys[instrument._input.timing.now][Id]);
        Input_Key_Down(Id);
    }
    /// <summary>
    /// Starts one note: notifies the player, lowers the key, chooses a sound id from the tone step
    /// and key, records it, plays it and hands it to mag.multi.passage.
    /// </summary>
    void Input_Key_Down(int Id)
    {
        // Runs before the sound, and only the first key in a frame reaches the player, because
        // is_Input stays set until Input_Start.
        Player_Sprite();
        Key_Sprite_Down(Id);
        // Stays 0 when the step matches none of the three branches.
        int sound = 0;
        // The tone step moves the whole keyboard by an octave: lower plays c_3 to c_4, middle c_4
        // to c_5, upper c_5 to c_6. Example: c_High on the middle step and c on the upper step
        // both give c_5.
        if (instrument._tone.step == instrument._tone._step.middle)
        {
            if (Id == _keyboard.id.c)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_4);
            }
            else if (Id == _keyboard.id.c_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_4_Sharp);
            }
            else if (Id == _keyboard.id.d)
            {
                Set(ref sound, _Sound._id.se.piano.self.d_4);
            }
            else if (Id == _keyboard.id.d_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.d_4_Sharp);
            }
            else if (Id == _keyboard.id.e)
            {
                Set(ref sound, _Sound._id.se.piano.self.e_4);
            }
            else if (Id == _keyboard.id.f)
            {
                Set(ref sound, _Sound._id.se.piano.self.f_4);
            }
            else if (Id == _keyboard.id.f_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.f_4_Sharp);
            }
            else if (Id == _keyboard.id.g)
            {
                Set(ref sound, _Sound._id.se.piano.self.g_4);
            }
            else if (Id == _keyboard.id.g_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.g_4_Sharp);
            }
            else if (Id == _keyboard.id.a)
            {
                Set(ref sound, _Sound._id.se.piano.self.a_4);
            }
            else if (Id == _keyboard.id.a_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.a_4_Sharp);
            }
            else if (Id == _keyboard.id.b)
            {
                Set(ref sound, _Sound._id.se.piano.self.b_4);
            }
            else if (Id == _keyboard.id.c_High)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_5);
            }
        }
        else if (instrument._tone.step == instrument._tone._step.lower)
        {
            if (Id == _keyboard.id.c)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_3);
            }
            else if (Id == _keyboard.id.c_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_3_Sharp);
            }
            else if (Id == _keyboard.id.d)
            {
                Set(ref sound, _Sound._id.se.piano.self.d_3);
            }
            else if (Id == _keyboard.id.d_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.d_3_Sharp);
            }
            else if (Id == _keyboard.id.e)
            {
                Set(ref sound, _Sound._id.se.piano.self.e_3);
            }
            else if (Id == _keyboard.id.f)
            {
                Set(ref sound, _Sound._id.se.piano.self.f_3);
            }
            else if (Id == _keyboard.id.f_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.f_3_Sharp);
            }
            else if (Id == _keyboard.id.g)
            {
                Set(ref sound, _Sound._id.se.piano.self.g_3);
            }
            else if (Id == _keyboard.id.g_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.g_3_Sharp);
            }
            else if (Id == _keyboard.id.a)
            {
                Set(ref sound, _Sound._id.se.piano.self.a_3);
            }
            else if (Id == _keyboard.id.a_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.a_3_Sharp);
            }
            else if (Id == _keyboard.id.b)
            {
                Set(ref sound, _Sound._id.se.piano.self.b_3);
            }
            else if (Id == _keyboard.id.c_High)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_4);
            }
        }
        else if (instrument._tone.step == instrument._tone._step.upper)
        {
            if (Id == _keyboard.id.c)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_5);
            }
            else if (Id == _keyboard.id.c_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_5_Sharp);
            }
            else if (Id == _keyboard.id.d)
            {
                Set(ref sound, _Sound._id.se.piano.self.d_5);
            }
            else if (Id == _keyboard.id.d_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.d_5_Sharp);
            }
            else if (Id == _keyboard.id.e)
            {
                Set(ref sound, _Sound._id.se.piano.self.e_5);
            }
            else if (Id == _keyboard.id.f)
            {
                Set(ref sound, _Sound._id.se.piano.self.f_5);
            }
            else if (Id == _keyboard.id.f_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.f_5_Sharp);
            }
            else if (Id == _keyboard.id.g)
            {
                Set(ref sound, _Sound._id.se.piano.self.g_5);
            }
            else if (Id == _keyboard.id.g_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.g_5_Sharp);
            }
            else if (Id == _keyboard.id.a)
            {
                Set(ref sound, _Sound._id.se.piano.self.a_5);
            }
            else if (Id == _keyboard.id.a_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.a_5_Sharp);
            }
            else if (Id == _keyboard.id.b)
            {
                Set(ref sound, _Sound._id.se.piano.self.b_5);
            }
            else if (Id == _keyboard.id.c_High)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_6);
            }
        }
        // Recorded before playback, so Input_Key_End can stop this exact note after a step change.
        _keyboard.input.sounds[Id] = sound;
        mag.sound.Piano(sound);
        // Turns the local sound id into its paired other id before it goes to mag.multi.passage;
        // an unmatched id becomes 0.
        int other = Id_Self_To_Other(sound);
        // The other id is passed with the player's world position and the instrument's sound
        // offset.
        mag.multi.passage.Sound(other, mag.player.phy.position.world, instrument._sound.offset);
    }

    /// <summary>
    /// Called while a white key stays touched; it turns the position into a chromatic id just as
    /// the Began handler does, and ignores unmatched values.
    /// </summary>
    public void Input_Key_White_Stationary(int Id)
    {
        if (Id == _keyboard.id.white.c)
        {
            Input_Key_Stationary(_keyboard.id.c);
        }
        else if (Id == _keyboard.id.white.d)
        {
            Input_Key_Stationary(_keyboard.id.d);
        }
        else if (Id == _keyboard.id.white.e)
        {
            Input_Key_Stationary(_keyboard.id.e);
        }
        else if (Id == _keyboard.id.white.f)
        {
            Input_Key_Stationary(_keyboard.id.f);
        }
        else if (Id == _keyboard.id.white.g)
        {
            Input_Key_Stationary(_keyboard.id.g);
        }
        else if (Id == _keyboard.id.white.a)
        {
            Input_Key_Stationary(_keyboard.id.a);
        }
        else if (Id == _keyboard.id.white.b)
        {
            Input_Key_Stationary(_keyboard.id.b);
        }
        else if (Id == _keyboard.id.white.c_High)
        {
            Input_Key_Stationary(_keyboard.id.c_High);
        }
    }
    /// <summary>
    /// Black key counterpart of the white Stationary handler, with the same conversion and the same
    /// handling of unmatched values.
    /// </summary>
    public void Input_Key_Black_Stationary(int Id)
    {
        if (Id == _keyboard.id.black.c_Sharp)
        {
            Input_Key_Stationary(_keyboard.id.c_Sharp);
        }
        else if (Id == _keyboard.id.black.d_Sharp)
        {
            Input_Key_Stationary(_keyboard.id.d_Sharp);
        }
        else if (Id == _keyboard.id.black.f_Sharp)
        {
            Input_Key_Stationary(_keyboard.id.f_Sharp);
        }
        else if (Id == _keyboard.id.black.g_Sharp)
        {
            Input_Key_Stationary(_keyboard.id.g_Sharp);
        }
        else if (Id == _keyboard.id.black.a_Sharp)
        {
            Input_Key_Stationary(_keyboard.id.a_Sharp);
        }
    }
    /// <summary>
    /// Marks the key held. A note starts only when the key was not held last frame, as when a touch
    /// slides onto it from another key.
    /// </summary>
    public void Input_Key_Stationary(int Id)
    {
        True(ref _keyboard.input.keys[instrument._input.timing.now][Id]);
        if (!_keyboard.input.keys[instrument._input.timing.prev][Id] && _keyboard.input.keys[instrument._input.timing.now][Id])
        {
            Input_Key_Down(Id);
            // Resets the player sprite timer only when a note starts from a slide, not for a key
            // held across frames.
            Set(ref mag.player._sprite.timer, 0f);
        }
    }
    /// <summary>
    /// Stops the note that Input_Key_Down recorded for this key when it started, whatever the tone
    /// step is at release.
    /// </summary>
    void Input_Key_End(int Id)
    {
        int sound = 0;
        if (instrument._tone.step == instrument._tone._step.middle)
        {
            if (Id == _keyboard.id.c)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_4);
            }
            else if (Id == _keyboard.id.c_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_4_Sharp);
            }
            else if (Id == _keyboard.id.d)
            {
                Set(ref sound, _Sound._id.se.piano.self.d_4);
            }
            else if (Id == _keyboard.id.d_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.d_4_Sharp);
            }
            else if (Id == _keyboard.id.e)
            {
                Set(ref sound, _Sound._id.se.piano.self.e_4);
            }
            else if (Id == _keyboard.id.f)
            {
                Set(ref sound, _Sound._id.se.piano.self.f_4);
            }
            else if (Id == _keyboard.id.f_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.f_4_Sharp);
            }
            else if (Id == _keyboard.id.g)
            {
                Set(ref sound, _Sound._id.se.piano.self.g_4);
            }
            else if (Id == _keyboard.id.g_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.g_4_Sharp);
            }
            else if (Id == _keyboard.id.a)
            {
                Set(ref sound, _Sound._id.se.piano.self.a_4);
            }
            else if (Id == _keyboard.id.a_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.a_4_Sharp);
            }
            else if (Id == _keyboard.id.b)
            {
                Set(ref sound, _Sound._id.se.piano.self.b_4);
            }
            else if (Id == _keyboard.id.c_High)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_5);
            }
        }
        else if (instrument._tone.step == instrument._tone._step.lower)
        {
            if (Id == _keyboard.id.c)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_3);
            }
            else if (Id == _keyboard.id.c_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_3_Sharp);
            }
            else if (Id == _keyboard.id.d)
            {
                Set(ref sound, _Sound._id.se.piano.self.d_3);
            }
            else if (Id == _keyboard.id.d_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.d_3_Sharp);
            }
            else if (Id == _keyboard.id.e)
            {
                Set(ref sound, _Sound._id.se.piano.self.e_3);
            }
            else if (Id == _keyboard.id.f)
            {
                Set(ref sound, _Sound._id.se.piano.self.f_3);
            }
            else if (Id == _keyboard.id.f_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.f_3_Sharp);
            }
            else if (Id == _keyboard.id.g)
            {
                Set(ref sound, _Sound._id.se.piano.self.g_3);
            }
            else if (Id == _keyboard.id.g_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.g_3_Sharp);
            }
            else if (Id == _keyboard.id.a)
            {
                Set(ref sound, _Sound._id.se.piano.self.a_3);
            }
            else if (Id == _keyboard.id.a_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.a_3_Sharp);
            }
            else if (Id == _keyboard.id.b)
            {
                Set(ref sound, _Sound._id.se.piano.self.b_3);
            }
            else if (Id == _keyboard.id.c_High)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_4);
            }
        }
        else if (instrument._tone.step == instrument._tone._step.upper)
        {
            if (Id == _keyboard.id.c)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_5);
            }
            else if (Id == _keyboard.id.c_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_5_Sharp);
            }
            else if (Id == _keyboard.id.d)
            {
                Set(ref sound, _Sound._id.se.piano.self.d_5);
            }
            else if (Id == _keyboard.id.d_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.d_5_Sharp);
            }
            else if (Id == _keyboard.id.e)
            {
                Set(ref sound, _Sound._id.se.piano.self.e_5);
            }
            else if (Id == _keyboard.id.f)
            {
                Set(ref sound, _Sound._id.se.piano.self.f_5);
            }
            else if (Id == _keyboard.id.f_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.f_5_Sharp);
            }
            else if (Id == _keyboard.id.g)
            {
                Set(ref sound, _Sound._id.se.piano.self.g_5);
            }
            else if (Id == _keyboard.id.g_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.g_5_Sharp);
            }
            else if (Id == _keyboard.id.a)
            {
                Set(ref sound, _Sound._id.se.piano.self.a_5);
            }
            else if (Id == _keyboard.id.a_Sharp)
            {
                Set(ref sound, _Sound._id.se.piano.self.a_5_Sharp);
            }
            else if (Id == _keyboard.id.b)
            {
                Set(ref sound, _Sound._id.se.piano.self.b_5);
            }
            else if (Id == _keyboard.id.c_High)
            {
                Set(ref sound, _Sound._id.se.piano.self.c_6);
            }
        }
        // The value saved in sounds by Input_Key_Down for this key decides which note is stopped.
        Set(ref sound, _keyboard.input.sounds[Id]);
        // The note stops locally, and its mapped other id is passed on to mag.multi.passage
        // through Sound__Stop.
        mag.sound.Stop(sound);
        int other = Id_Self_To_Other(sound);
        mag.multi.passage.Sound__Stop(other);
    }

    /// <summary>
    /// White keys drop by offset_Y; black keys swap to the down sprite instead. Chromatic ids are
    /// converted to white or black positions to index the cls arrays.
    /// </summary>
    void Key_Sprite_Down(int Id)
    {
        if (Id == _keyboard.id.c)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.c], _keyboard.position.offset_Y);
        }
        else if (Id == _keyboard.id.d)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.d], _keyboard.position.offset_Y);
        }
        else if (Id == _keyboard.id.e)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.e], _keyboard.position.offset_Y);
        }
        else if (Id == _keyboard.id.f)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.f], _keyboard.position.offset_Y);
        }
        else if (Id == _keyboard.id.g)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.g], _keyboard.position.offset_Y);
        }
        else if (Id == _keyboard.id.a)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.a], _keyboard.position.offset_Y);
        }
        else if (Id == _keyboard.id.b)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.b], _keyboard.position.offset_Y);
        }
        else if (Id == _keyboard.id.c_High)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.c_High], _keyboard.position.offset_Y);
        }
        else
        {
            // Reached only for ids that are not white keys, so one of the five sharp branches
            // applies.
            string down = _keyboard.sprite_Name.black + str_Down;
            if (Id == _keyboard.id.c_Sharp)
            {
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.c_Sharp], down);
            }
            else if (Id == _keyboard.id.d_Sharp)
            {
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.d_Sharp], down);
            }
            else if (Id == _keyboard.id.f_Sharp)
            {
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.f_Sharp], down);
            }
            else if (Id == _keyboard.id.g_Sharp)
            {
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.g_Sharp], down);
            }
            else if (Id == _keyboard.id.a_Sharp)
            {
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.a_Sharp], down);
            }
        }
    }
    /// <summary>
    /// Reverses Key_Sprite_Down: white keys return to Y 0 and black keys to the up sprite.
    /// Input_End calls it every frame for each key that is not held.
    /// </summary>
    void Key_Sprite_Up(int Id)
    {
        if (Id == _keyboard.id.c)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.c], 0f);
        }
        else if (Id == _keyboard.id.d)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.d], 0f);
        }
        else if (Id == _keyboard.id.e)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.e], 0f);
        }
        else if (Id == _keyboard.id.f)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.f], 0f);
        }
        else if (Id == _keyboard.id.g)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.g], 0f);
        }
        else if (Id == _keyboard.id.a)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.a], 0f);
        }
        else if (Id == _keyboard.id.b)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.b], 0f);
        }
        else if (Id == _keyboard.id.c_High)
        {
            PosSetY(cls.key_White_Sprite_Objs[_keyboard.id.white.c_High], 0f);
        }
        else
        {
            // Black key ids get the up sprite name, the same one _Start gives every black key.
            string up = _keyboard.sprite_Name.black + str_Up;
            if (Id == _keyboard.id.c_Sharp)
            {
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.c_Sharp], up);
            }
            else if (Id == _keyboard.id.d_Sharp)
            {
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.d_Sharp], up);
            }
            else if (Id == _keyboard.id.f_Sharp)
            {
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.f_Sharp], up);
            }
            else if (Id == _keyboard.id.g_Sharp)
            {
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.g_Sharp], up);
            }
            else if (Id == _keyboard.id.a_Sharp)
            {
                Sprite_Refresh(ref cls.key_Black_Sprites[_keyboard.id.black.a_Sharp], up);
            }
        }
    }

    /// <summary>
    /// Calls the player's Piano__Sprite once, on the first key down after Input_Start clears
    /// is_Input.
    /// </summary>
    void Player_Sprite()
    {
        if (!_keyboard.is_Input)
        {
            True(ref _keyboard.is_Input);
            mag.player._state.special.tile.instrument.Piano__Sprite();
        }
    }

    /// <summary>
    /// Stops a piano sound whose id arrives as text. A string that does not parse as an int is
    /// ignored.
    /// </summary>
    public void Receive(string Data)
    {
        int num = 0;
        if (int.TryParse(Data, out num))
        {
            mag.sound.Piano__Stop(num);
        }
    }

    /// <summary>
    /// True only while the game is in the active gameplay state and the piano is open; Input_Start
    /// and Input_End do nothing otherwise.
    /// </summary>
    public bool Term_Active()
    {
        if (mag.main.state == _State.gameplay.active && active)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Gives false only when the piano is open and the sound setting is off. A closed piano always
    /// gives true.
    /// </summary>
    public bool Term_Active_Sound()
    {
        if (active && !instrument._setting.sound)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Maps a local piano sound id to its matching other id across every octave and sharp used by
    /// Input_Key_Down. Example: the self id for g_4_Sharp becomes the other id for g_4_Sharp.
    /// </summary>
    int Id_Self_To_Other(int Self)
    {
        // Returned as is when Self matches none of the listed ids, including 0.
        int id = 0;
        if (Self == _Sound._id.se.piano.self.a_3)
        {
            Set(ref id, _Sound._id.se.piano.other.a_3);
        }
        else if (Self == _Sound._id.se.piano.self.a_3_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.a_3_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.a_4)
        {
            Set(ref id, _Sound._id.se.piano.other.a_4);
        }
        else if (Self == _Sound._id.se.piano.self.a_4_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.a_4_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.a_5)
        {
            Set(ref id, _Sound._id.se.piano.other.a_5);
        }
        else if (Self == _Sound._id.se.piano.self.a_5_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.a_5_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.b_3)
        {
            Set(ref id, _Sound._id.se.piano.other.b_3);
        }
        else if (Self == _Sound._id.se.piano.self.b_4)
        {
            Set(ref id, _Sound._id.se.piano.other.b_4);
        }
        else if (Self == _Sound._id.se.piano.self.b_5)
        {
            Set(ref id, _Sound._id.se.piano.other.b_5);
        }
        else if (Self == _Sound._id.se.piano.self.c_3)
        {
            Set(ref id, _Sound._id.se.piano.other.c_3);
        }
        else if (Self == _Sound._id.se.piano.self.c_3_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.c_3_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.c_4)
        {
            Set(ref id, _Sound._id.se.piano.other.c_4);
        }
        else if (Self == _Sound._id.se.piano.self.c_4_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.c_4_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.c_5)
        {
            Set(ref id, _Sound._id.se.piano.other.c_5);
        }
        else if (Self == _Sound._id.se.piano.self.c_5_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.c_5_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.c_6)
        {
            Set(ref id, _Sound._id.se.piano.other.c_6);
        }
        else if (Self == _Sound._id.se.piano.self.d_3)
        {
            Set(ref id, _Sound._id.se.piano.other.d_3);
        }
        else if (Self == _Sound._id.se.piano.self.d_3_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.d_3_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.d_4)
        {
            Set(ref id, _Sound._id.se.piano.other.d_4);
        }
        else if (Self == _Sound._id.se.piano.self.d_4_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.d_4_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.d_5)
        {
            Set(ref id, _Sound._id.se.piano.other.d_5);
        }
        else if (Self == _Sound._id.se.piano.self.d_5_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.d_5_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.e_3)
        {
            Set(ref id, _Sound._id.se.piano.other.e_3);
        }
        else if (Self == _Sound._id.se.piano.self.e_4)
        {
            Set(ref id, _Sound._id.se.piano.other.e_4);
        }
        else if (Self == _Sound._id.se.piano.self.e_5)
        {
            Set(ref id, _Sound._id.se.piano.other.e_5);
        }
        else if (Self == _Sound._id.se.piano.self.f_3)
        {
            Set(ref id, _Sound._id.se.piano.other.f_3);
        }
        else if (Self == _Sound._id.se.piano.self.f_3_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.f_3_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.f_4)
        {
            Set(ref id, _Sound._id.se.piano.other.f_4);
        }
        else if (Self == _Sound._id.se.piano.self.f_4_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.f_4_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.f_5)
        {
            Set(ref id, _Sound._id.se.piano.other.f_5);
        }
        else if (Self == _Sound._id.se.piano.self.f_5_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.f_5_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.g_3)
        {
            Set(ref id, _Sound._id.se.piano.other.g_3);
        }
        else if (Self == _Sound._id.se.piano.self.g_3_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.g_3_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.g_4)
        {
            Set(ref id, _Sound._id.se.piano.other.g_4);
        }
        else if (Self == _Sound._id.se.piano.self.g_4_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.g_4_Sharp);
        }
        else if (Self == _Sound._id.se.piano.self.g_5)
        {
            Set(ref id, _Sound._id.se.piano.other.g_5);
        }
        else if (Self == _Sound._id.se.piano.self.g_5_Sharp)
        {
            Set(ref id, _Sound._id.se.piano.other.g_5_Sharp);
        }
        return id;
    }
}
