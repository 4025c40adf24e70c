/*
 * Runs a crocodile-dentist minigame on a shared table and keeps it in step with other players.
 * _Start opens the table, instantiates the prefab and enters ready; _Update must then be called
 * each frame to advance the timed states. The states move from ready to open, then to_Close, which
 * flashes and shakes and settles in close, then to_Open and back to open. Every local change is
 * sent through mag.multi.passage. The Receive__ methods apply peers' messages, filtered by table
 * position, through the same state methods. Refresh redraws the crocodile sprite, the tooth
 * sprites and all colliders from state and the pressed flags.
 */
using UnityEngine;

public class UI__Gameplay__Crocodile_Dentist : MyBehaviour
{
    //================================================
    // Mine

    public Manager                      mag = null;

    //================================================
    // Gameplay

    public UI__Gameplay__Table_Game     table_Game = null;

    //================================================
    // Prefab

    public GameObject                       prefab = null;
           /// <summary>
           /// Instance created from prefab. _Destory checks it for null before destroying it and
           /// cls.
           /// </summary>
           GameObject                       obj = null;

    [System.NonSerialized]
    public  UI__Gameplay__Crocodile_Dentist__Prefab    cls = null;

    //================================================
    // __State

    int state; 

    /// <summary>
    /// Holds the state ids, which are compared against state, plus the timers and counters of the
    /// animated states.
    /// </summary>
    public __State  __state = new __State();

    //========

    public class __State
    {
        public _Id  _id = new _Id();

        public To_Close  to_Close = new To_Close();

        public To_Open  to_Open = new To_Open();

        //====

        public class _Id
        {
            /// <summary>
            /// Init__State assigns these in this order with MyBehaviour.Order, starting from a
            /// counter of -1. Init must run before any state method, or they all keep the same
            /// default value.
            /// </summary>
            public int     ready;
            public int     open;
            public int     close;
            public int     to_Close;
            public int     to_Open;
        }

        /// <summary>
        /// During to_Close the flash and the shake run side by side. The shake alone decides when
        /// close is reached.
        /// </summary>
        public class To_Close
        {
            public Flash    flash = new Flash();
            public Shake    shake = new Shake();

            public class Flash
            {
                /// <summary>
                /// step toggles between 0 and 1, and number counts the cycles in which step has
                /// returned to 0. Flashing stops after number_Max (2) cycles.
                /// </summary>
                public bool     active;
                public int      step;
                public float    timer;
                public int      number;

                public readonly float   time = 0.05f;
                public readonly int     number_Max = 2;
                public readonly float   sprite_Alpha = 1.0f;
            }

            /// <summary>
            /// step cycles through 0 to 3, moving the crocodile pivot to one of four offsets. After
            /// number_Max (3) returns to step 0 the state becomes close.
            /// </summary>
            public class Shake
            {
                public bool     active;
                public int      step;
                public float    timer;
                public int      number;

                public readonly float   time = 0.05f;
                public readonly int     number_Max = 3;
                public readonly float   position_Offset = 2.0f;
            }
        }

        public class To_Open
        {
            /// <summary>
            /// Counts up to time (0.75 s) before to_Open becomes open.
            /// </summary>
            public float    timer;

            public readonly float   time = 0.75f;
        }
    }

    //================================================
    // Crocodile Variable

    public _Crocodile   _crocodile = new _Crocodile();

    //========

    public class _Crocodile
    {
        /// <summary>
        /// Base name only. Refresh__State__Sprite__Front appends str_Open or str_Close before
        /// applying it.
        /// </summary>
        public string   sprite_Name = "UI_Gameplay_Crocodile_Dentist_Front";
    }

    //================================================
    // Tooth Variable

    [System.NonSerialized]
    public Tooth    [] tooths;

    public _Tooth       _tooth = new _Tooth();

    //========

    public class Tooth
    {
        /// <summary>
        /// Set when the tooth is pressed. State__Open clears every flag, while
        /// Receive__Ready__Send__Open copies them from a peer.
        /// </summary>
        public bool     pressed;

        public string    sprite_Name = string.Empty;
    }

    public class _Tooth
    {
        /// <summary>
        /// Must match the 13 Init__Tooth__Sprite_Name_ calls and the length of the prefab's tooth
        /// arrays, because all of them share the same tooth index.
        /// </summary>
        public int                  number = 13;

        public Sprite_Name          sprite_Name = new Sprite_Name();

        public class Sprite_Name
        {
            public string  _1 = "UI_Gameplay_Crocodile_Dentist_Tooth_1";
            public string  _2 = "UI_Gameplay_Crocodile_Dentist_Tooth_2";
            public string  _3 = "UI_Gameplay_Crocodile_Dentist_Tooth_3";
            public string  _4 = "UI_Gameplay_Crocodile_Dentist_Tooth_4";
            public string  _5 = "UI_Gameplay_Crocodile_Dentist_Tooth_5";
            public string  _6 = "UI_Gameplay_Crocodile_Dentist_Tooth_6";
            public string  _7 = "UI_Gameplay_Crocodile_Dentist_Tooth_7";
        }
    }

    //================================================
    // Init

    public void Init()
    {
        // The tooth container must exist before sprite names are written into it.
        Init__State();

        Init__Tooth__Container();
        Init__Tooth__Sprite_Name();
    }

    private void Init__State()
    {
        int     order = -1;

        MyBehaviour.Order(ref order, ref __state._id.ready);
        MyBehaviour.Order(ref order, ref __state._id.open);
        MyBehaviour.Order(ref order, ref __state._id.close);
        MyBehaviour.Order(ref order, ref __state._id.to_Close);
        MyBehaviour.Order(ref order, ref __state._id.to_Open);
    }

    private void Init__Tooth__Container()
    {
        tooths = new Tooth[_tooth.number];

        for (int i = 0; i < tooths.Length; i++)
        {
            tooths[i] = new Tooth();
        }
    }

    private void Init__Tooth__Sprite_Name()
    {
        // Fills indexes 0 to 12 in call order. Indexes 0 and 1 get _7, and so on down to 8 and 9,
        // which get _3. Index 10 gets _2, 11 gets _1 and 12 gets _2.
        int     id = 0;

        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._7);
        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._7);

        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._6);
        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._6);

        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._5);
        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._5);

        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._4);
        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._4);

        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._3);
        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._3);

        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._2);

        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._1);

        Init__Tooth__Sprite_Name_(ref id, _tooth.sprite_Name._2);
    }

    private void Init__Tooth__Sprite_Name_(ref int  I,
        string  Sprite_Name)
    {
        Set(ref tooths[I].sprite_Name, Sprite_Name);
        I++;
    }

    //================================================
    // UI

    public void _Start(Vector2  Position)
    {
        // Setup enters ready, and its Refresh reads cls, so Instantiate must run before Setup.
        table_Game._Start(Position, _State.gameplay.crocodile_Dentist);

        Instantiate();
        Setup();

        mag.sound.Tap();
    }

    /// <summary>
    /// Each handler acts only in its own state. A transition made by one (ready to open, to_Close
    /// to close, to_Open to open) lands in a state that the handlers after it ignore, so at most
    /// one advances per call.
    /// </summary>
    public void _Update()
    {
        State__Ready__Update();
        State__To_Close__Update();
        State__To_Open__Update();
    }

    private void Instantiate()
    {
        // cls is fetched and initialised only when Term__ObjInstantiate returns true.
        if (Term__ObjInstantiate(ref obj, prefab, mag.ui.gameplay.root, "Crocodile_Dentist"))
        {
            cls = obj.GetComponent<UI__Gameplay__Crocodile_Dentist__Prefab>();
            cls.Init();
        }
    }

    public void _Destory()
    {
        if (obj != null)
        {
            Destroy(cls);
            Destroy(obj);
        }
    }

    public void Close()
    {
        _Destory();

        table_Game.Close();
    }

    private void Setup()
    {
        State__Ready();
    }

    //================================================
    // Refresh

    private void Refresh()
    {
        // The pivot and the overlay alpha are reset on every redraw.
        Refresh__Crocodile__Reset();

        Refresh__State();
        Refresh__Tooth();
    }

    private void Refresh__Crocodile__Reset()
    {
        PosZero(cls.crocodile__Pivot);
        Sprite_Alpha(ref cls.color__Sprite, 0.0f);
    }

    private void Refresh__State()
    {
        Refresh__State__Sprite__Front();
        Refresh__State__Collider();
    }

    /// <summary>
    /// For example, open or to_Open gives _crocodile.sprite_Name followed by str_Open. Any other
    /// state gives the name followed by str_Close.
    /// </summary>
    private void Refresh__State__Sprite__Front()
    {
        string  _sprite_Name = _crocodile.sprite_Name;

        if (__state._id.open == state || __state._id.to_Open == state)
        {
            String_Add(ref _sprite_Name, str_Open);
        }
        else
        {
            String_Add(ref _sprite_Name, str_Close);
        }

        Sprites_Refresh(ref cls.crocodile__Front__Sprites, _sprite_Name);
    }

    /// <summary>
    /// The crocodile can be hit only in close, which is how Input__Crocodile is reached from the
    /// scene.
    /// </summary>
    private void Refresh__State__Collider()
    {
        if (__state._id.close == state)
        {
            cls.crocodile__Collider.enabled = true;
        }
        else
        {
            cls.crocodile__Collider.enabled = false;
        }
    }

    /// <summary>
    /// Teeth are shown in open and to_Open. In open each collider follows its pressed flag. In
    /// to_Open the sprites are redrawn but every tooth collider is turned off.
    /// </summary>
    private void Refresh__Tooth()
    {
        Active(cls.crocodile__Tooth__Root,
            Term__State__Tooth__Display());

        if (Term__State__Tooth__Display())
        {
            for (int i = 0; i < tooths.Length; i++)
            {
                if (__state._id.open == state)
                {
                    Refresh__Tooth_(i);
                }
                else
                {
                    Refresh__Tooth__Sprite(i);
                    cls.crocodile__Tooth__Colliders[i].enabled = false;
                }
            }
        }
    }

    private void Refresh__Tooth_(int    Id)
    {
        Refresh__Tooth__Sprite(Id);
        Refresh__Tooth__Collider(Id);
    }

    /// <summary>
    /// An unpressed tooth gets the str_On suffix and a pressed one gets str_Off.
    /// </summary>
    private void Refresh__Tooth__Sprite(int Id)
    {
        string  _sprite_Name = tooths[Id].sprite_Name;

        if (tooths[Id].pressed == false)
        {
            String_Add(ref _sprite_Name, str_On);
        }
        else
        {
            String_Add(ref _sprite_Name, str_Off);
        }

        Sprite_Refresh(ref cls.crocodile__Tooth__Sprites[Id], _sprite_Name);
    }

    private void Refresh__Tooth__Collider(int   Id)
    {
        if (tooths[Id].pressed == false)
        {
            cls.crocodile__Tooth__Colliders[Id].enabled = true;
        }
        else
        {
            cls.crocodile__Tooth__Colliders[Id].enabled = false;
        }
    }

    //================================================
    // State

    private void State__Ready()
    {
        // The ready timer belongs to table_Game and is reset here. The request sent afterwards
        // lets a peer that is already playing reply with its current state.
        Set(ref state, __state._id.ready);

        Zero(ref table_Game.__state.ready.timer);

        Refresh();
        mag.multi.passage.Crocodile_Dentist__Ready__Request(table_Game.position);
    }

    private void State__Ready__Update()
    {
        if (__state._id.ready == state)
        {
            // Once the table's ready time has elapsed, the game opens with every tooth unpressed.
            if (Term_Timer(ref table_Game.__state.ready.timer,
                table_Game.__state.ready.time, true))
            {
                State__Open();
                mag.sound.Crocodile_Dentist__Open();
            }
        }
    }

    /// <summary>
    /// Resets both animations so each to_Close plays 2 flashes and 3 shakes from the start.
    /// </summary>
    private void State__To_Close()
    {
        Set(ref state, __state._id.to_Close);

        True(ref __state.to_Close.flash.active);
        Zero(ref __state.to_Close.flash.step);
        Zero(ref __state.to_Close.flash.timer);
        Zero(ref __state.to_Close.flash.number);
        True(ref __state.to_Close.shake.active);
        Zero(ref __state.to_Close.shake.step);
        Zero(ref __state.to_Close.shake.timer);
        Zero(ref __state.to_Close.shake.number);
        State__To_Close__Update__Shake__Refresh();

        Refresh();
        mag.sound.Crocodile_Dentist__Close();
    }

    private void State__To_Close__Update()
    {
        if (__state._id.to_Close == state)
        {
            State__To_Close__Update__Flash();
            State__To_Close__Update__Shake();
        }
    }

    private void State__To_Close__Update__Flash()
    {
        if (__state.to_Close.flash.active)
        {
            // Each time Term_Timer_Step_Loop reports a step change, the overlay is redrawn for the
            // new step. A return to step 0 counts as one finished on-off cycle.
            if (Term_Timer_Step_Loop(
                ref __state.to_Close.flash.step, 0, 1,
                ref __state.to_Close.flash.timer,
                __state.to_Close.flash.time, true))
            {
                State__To_Close__Update__Flash__Refresh();

                if (__state.to_Close.flash.step == 0)
                {
                    __state.to_Close.flash.number++;

                    if (__state.to_Close.flash.number >= __state.to_Close.flash.number_Max)
                    {
                        False(ref __state.to_Close.flash.active);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Step 1 shows the overlay at sprite_Alpha (1.0) and step 0 hides it.
    /// </summary>
    private void State__To_Close__Update__Flash__Refresh()
    {
        if (__state.to_Close.flash.step == 1)
        {
            Sprite_Alpha(ref cls.color__Sprite,
                __state.to_Close.flash.sprite_Alpha);
        }
        else
        {
            Sprite_Alpha(ref cls.color__Sprite, 0.0f);
        }
    }

    private void State__To_Close__Update__Shake()
    {
        if (__state.to_Close.shake.active)
        {
            // On the third return to step 0 the shake ends and close is entered. The return skips
            // the refresh, so the pivot stays where State__Close's Refresh put it.
            if (Term_Timer_Step_Loop(
                ref __state.to_Close.shake.step, 0, 3,
                ref __state.to_Close.shake.timer,
                __state.to_Close.shake.time, true))
            {
                if (__state.to_Close.shake.step == 0)
                {
                    __state.to_Close.shake.number++;

                    if (__state.to_Close.shake.number >= __state.to_Close.shake.number_Max)
                    {
                        False(ref __state.to_Close.shake.active);

                        State__Close();

                        return;
                    }
                }

                State__To_Close__Update__Shake__Refresh();
            }
        }
    }

    /// <summary>
    /// With offset 2 the pivot moves to (Opposite(2), 0), then (0, 2), then (0, Opposite(2)), then
    /// (2, 0) for steps 0 to 3.
    /// </summary>
    private void State__To_Close__Update__Shake__Refresh()
    {
        if (__state.to_Close.shake.step == 0)
        {
            PosSet(cls.crocodile__Pivot,
                MyExtension.Opposite(__state.to_Close.shake.position_Offset),
                0.0f);
        }
        else if (__state.to_Close.shake.step == 1)
        {
            PosSet(cls.crocodile__Pivot,
                0.0f,
                __state.to_Close.shake.position_Offset);
        }
        else if (__state.to_Close.shake.step == 2)
        {
            PosSet(cls.crocodile__Pivot,
                0.0f,
                MyExtension.Opposite(__state.to_Close.shake.position_Offset));
        }
        else if (__state.to_Close.shake.step == 3)
        {
            PosSet(cls.crocodile__Pivot,
                __state.to_Close.shake.position_Offset,
                0.0f);
        }
    }

    private void State__Close()
    {
        Set(ref state, __state._id.close);

        Refresh();
    }

    private void State__To_Open()
    {
        Set(ref state, __state._id.to_Open);

        Zero(ref __state.to_Open.timer);

        Refresh();
        mag.sound.Crocodile_Dentist__Open();
    }

    private void State__To_Open__Update()
    {
        if (__state._id.to_Open == state)
        {
            // After 0.75 s the game reopens, and State__Open clears every pressed flag for a new
            // round.
            if (Term_Timer(ref __state.to_Open.timer,
                __state.to_Open.time, true))
            {
                State__Open();
                mag.sound.Crocodile_Dentist__Tooth();
            }
        }
    }

    /// <summary>
    /// Starts a new round: all teeth unpressed, and the redraw enables every tooth collider.
    /// </summary>
    private void State__Open()
    {
        Set(ref state, __state._id.open);

        for (int i = 0; i < tooths.Length; i++)
        {
            False(ref tooths[i].pressed);
        }

        Refresh();
    }

    //================================================
    // Tooth & Crocodile

    public void Crocodile__Input()
    {
        // The to_Open id sent here reaches peers' Receive__State, which calls State__To_Open there
        // too.
        State__To_Open();
        mag.multi.passage.Crocodile_Dentist__State(table_Game.position, __state._id.to_Open);
    }

    //========

    private void Tooth__Press(int   Id)
    {
        True(ref tooths[Id].pressed);
        Refresh__Tooth_(Id);

        // Starts at 1 and adds 1 per unpressed tooth, counted after this tooth is marked.
        // Random.Range excludes its upper bound, so the chance of closing is 1 / _random_Max. For
        // example, the first press of 13 teeth has 12 left unpressed, so the chance is 1 in 13.
        // Pressing the last tooth gives 1, so the crocodile always closes.
        int     _random_Max = 1;

        for (int i = 0; i < tooths.Length; i++)
        {
            if (tooths[i].pressed == false)
            {
                _random_Max++;
            }
        }

        int     _random = UnityEngine.Random.Range(0, _random_Max);

        if (_random == 0)
        {
            State__To_Close();
            mag.multi.passage.Crocodile_Dentist__To_Close(table_Game.position, Id);
        }
        else
        {
            mag.sound.Crocodile_Dentist__Tooth();
            mag.multi.passage.Crocodile_Dentist__Tooth__Press(table_Game.position, Id);
        }
    }

    //========

    public void Input__Tooth(int    Id)
    {
        Tooth__Press(Id);
    }

    public void Input__Crocodile()
    {
        Crocodile__Input();
    }

    //================================================
    // Multi : Receive

    private bool Term__Receive(Vector2  Position)
    {
        // Delegates to the table, which decides from the game type and position whether a message
        // belongs to this game.
        return table_Game.Term__Receive(_State.gameplay.crocodile_Dentist, Position);
    }

    //========

    public void Receive__Ready__Request(string  Sender,
        Vector2 Position)
    {
        // Only an instance that has left ready answers. A peer still in ready gets no reply here.
        if (Term__Receive__Ready__Request(Position))
        {
            if (__state._id.open == state)
            {
                // Snapshot of the pressed flags, sent directly to the requesting Sender.
                bool[]  _tooth_Presseds = new bool[tooths.Length];

                for (int i = 0; i < _tooth_Presseds.Length; i++)
                {
                    Set(ref _tooth_Presseds[i], tooths[i].pressed);
                }

                mag.multi.passage.Crocodile_Dentist__Ready__Send__Open(Sender, _tooth_Presseds);
            }

            // A peer asking during to_Close is sent close, so it skips the flash and shake.
            if (__state._id.close == state ||
                __state._id.to_Close == state)
            {
                mag.multi.passage.Crocodile_Dentist__State(table_Game.position, __state._id.close);
            }

            // A peer asking during to_Open is sent open, so it skips the 0.75 s wait.
            if (__state._id.to_Open == state)
            {
                mag.multi.passage.Crocodile_Dentist__State(table_Game.position, __state._id.open);
            }
        }
    }

    private bool Term__Receive__Ready__Request(Vector2  Position)
    {
        if (Term__Receive(Position) && __state._id.ready != state)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //========

    public void Receive__Ready__Send__Open(bool[]    Tooth_Presseds)
    {
        // Applied only while still in ready. Flags are copied rather than cleared as in
        // State__Open, so Tooth_Presseds needs at least tooths.Length entries.
        if (__state._id.ready == state)
        {
            Set(ref state, __state._id.open);

            for (int i = 0; i < tooths.Length; i++)
            {
                Set(ref tooths[i].pressed, Tooth_Presseds[i]);
            }

            Refresh();
            mag.sound.Crocodile_Dentist__Open();
        }
    }

    //========

    public void Receive__State(Vector2  Position,
        int State)
    {
        // State ids other than open, close and to_Open are ignored. Receiving close jumps straight
        // there without the to_Close animation.
        if (Term__Receive(Position))
        {
            if (State == __state._id.open)
            {
                State__Open();
                mag.sound.Crocodile_Dentist__Open();
            }
            else if (State == __state._id.close)
            {
                State__Close();
            }
            else if (State == __state._id.to_Open)
            {
                State__To_Open();
            }
        }
    }

    //========

    public void Receive__Tooth__Press(Vector2   Position,
        int Tooth_Id)
    {
        if (Term__Receive(Position))
        {
            // Presses are applied only in open. The input effect plays at the tooth's position
            // relative to mag.ui.root.
            if (__state._id.open == state)
            {
                True(ref tooths[Tooth_Id].pressed);
                Refresh__Tooth_(Tooth_Id);

                Vector2     _eff_Position = mag.ui.Positor(
                cls.crocodile__Tooth__Roots[Tooth_Id],
                    mag.ui.root);

                mag.ui.eff._Set(mag.ui.eff._id.input, _eff_Position);

                mag.sound.Crocodile_Dentist__Tooth();
            }
        }
    }

    public void Receive__To_Close(Vector2   Position,
        int Tooth_Id)
    {
        // There is no state check here: the tooth is marked and to_Close starts whatever the
        // current state is.
        if (Term__Receive(Position))
        {
            True(ref tooths[Tooth_Id].pressed);
            Refresh__Tooth_(Tooth_Id);

            Vector2     _eff_Position = mag.ui.Positor(
                cls.crocodile__Tooth__Roots[Tooth_Id],
                    mag.ui.root);

            mag.ui.eff._Set(mag.ui.eff._id.input, _eff_Position);

            State__To_Close();
        }
    }

    //================================================
    // Term

    private bool   Term__State__Tooth__Display()
    {
        if (__state._id.open == state ||
            __state._id.to_Open == state)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
