/*
 * Runs one table of a penguin trap game: a hexagonal board of 37 ice cubes with a penguin on the
 * middle cube, where a held tap breaks cubes and the round ends when the middle cube falls. _Start
 * creates the prefab and then either starts a fresh round or enters ready to ask other players for
 * the table's state. Each _Update call then advances the phase machine (ready, start, stay, end),
 * the reset button, the cube animations, the pending tap and the wheel. Input__ methods feed taps
 * in, and each local change is sent to other players through mag.multi.passage. The Receive__
 * methods apply the same changes coming back, filtered by table position, with ice_Cubes as the
 * logical board and cls as the matching scene objects, both indexed by cube id.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using static MyExtension;

public class UI__Gameplay__Penguin_Trap : MyBehaviour
{
    /// <summary>
    /// Shared manager used here for sound, UI roots, effects, the main game state check and the
    /// multiplayer passage.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Shared table logic that this class hands start, close, receive filtering and the reset
    /// button's state machine to.
    /// </summary>
    public UI__Gameplay__Table_Game table_Game;

    public GameObject prefab;
    /// <summary>
    /// Scene instance made from prefab by Instantiate; cls is its component, and every visual
    /// update goes through cls, so _Start has to run before _Update or any Receive__ method.
    /// </summary>
    private GameObject obj = default;
    [System.NonSerialized] public UI__Gameplay__Penguin_Trap__Prefab cls = default;

    /// <summary>
    /// Current phase, holding one of the __state._id values; every update, input and receive
    /// handler branches on it.
    /// </summary>
    private int state;
    public __State __state = new __State();
    public class __State
    {
        /// <summary>
        /// Phase ids, filled in by Init__State__Id during Init.
        /// </summary>
        public _Id _id = new _Id();
        public class _Id
        {
            public int ready;
            public int start;
            public int stay;
            public int end;
        }

        public _Start _start = new _Start();
        public class _Start
        {
            /// <summary>
            /// Sub-phase of start: cubes appearing, penguin falling, then penguin tilting.
            /// State__Start__Update advances it with += 1, so it relies on Init__State__Start__Step
            /// giving these ids consecutively in that order.
            /// </summary>
            public int step;
            public _Step _step = new _Step();
            public class _Step
            {
                public int ice_Cube;
                public Penguin penguin = new Penguin();
                public class Penguin
                {
                    public int fall;
                    public int angle;
                }
            }

            public _Time _time = new _Time();
            public class _Time
            {
                /// <summary>
                /// パズルが配置された直後に停止する時間。
                /// </summary>
                /// <value>0.75</value>
                public readonly float penguin_Appear = 0.75f;
            }

            public Sound sound = new Sound();

            public class Sound
            {
                /// <summary>
                /// Throttles the repeated appear sound to one play per 0.1 s while cube animations
                /// are still running.
                /// </summary>
                public float timer;
                public readonly float time = 0.1f;
            }
        }
    }

    public _Penguin _penguin = new _Penguin();
    public class _Penguin
    {
        /// <summary>
        /// ペンギンの影のアルファ値。
        /// </summary>
        /// <value>0.3</value>
        public readonly float shadow_Alpha = 0.3f;

        public _Start _start = new _Start();
        public class _Start
        {
            /// <summary>
            /// Single timer used in turn by the ice_Cube, fall and angle steps of the start phase;
            /// State__Start_ zeroes it.
            /// </summary>
            public float timer;

            /// <summary>
            /// 落下の開始地点。
            /// </summary>
            /// <value>80</value>
            public readonly float position_Y_Start = 80f;

            /// <summary>
            /// 傾きの角度。
            /// </summary>
            /// <value>-5</value>
            public readonly float angle = -5f;

            public _Time _time = new _Time();
            /// <summary>
            /// Start phase durations: the penguin fades in over alpha while it falls over fall,
            /// then tilts over angle.
            /// </summary>
            public class _Time
            {
                public readonly float alpha = 0.25f;
                public readonly float fall = 0.5f;
                public readonly float angle = 0.25f;
            }
        }

        public _End _end = new _End();
        public class _End
        {
            public Main main = new Main();
            public class Main
            {
                /// <summary>
                /// Cleared once the fly-away has finished falling, which stops
                /// State__End__Update__Penguin__Main from doing anything more.
                /// </summary>
                public bool active;
                /// <summary>
                /// End sequence step: 0 wait, 1 flap, 2 pause, 3 fall.
                /// State__End__Update__Penguin__Main compares it with these literal numbers.
                /// </summary>
                public int step;
                public float timer;
                /// <summary>
                /// Duration of the current end step, replaced with start, fly, end or fall as the
                /// steps advance.
                /// </summary>
                public float time;

                // ペンギンの旋回アニメーション。
                public int sprite_Step;
                /// <summary>
                /// Counts completed flaps; raised each time the fly sprite steps to frame 2.
                /// </summary>
                public int fly_Number;
                /// <summary>
                /// ペンギンが旋回する数。旋回数が指定数でアニメーションを切り替えられる。
                /// </summary>
                /// <value>3</value>
                public readonly int fly_Number_Max = 3;

                public _Time _time = new _Time();
                /// <summary>
                /// start is the wait before the first flap, fly is one flap frame, end is the pause
                /// after the last flap and fall is the drop to position_Y_End.
                /// </summary>
                public class _Time
                {
                    public readonly float start = 1f;
                    public readonly float fly = 0.1f;
                    public readonly float end = 0.5f;
                    public readonly float fall = 0.3f;
                }

                /// <summary>
                /// 終了時に飛び立つ際の開始位置。
                /// </summary>
                /// <value>2</value>
                public readonly float position_Y_Start = 2f;

                /// <summary>
                /// パネルの消滅にあわせて降下した後の位置。
                /// </summary>
                /// <value>-40</value>
                public readonly float position_Y_End = -40f;
            }

            public Shadow shadow = new Shadow();
            public class Shadow
            {
                /// <summary>
                /// Runs the shadow fade-out in the end phase independently of the main penguin
                /// steps.
                /// </summary>
                public bool active;
                public float timer;
            }
        }

        public Animation animation = new Animation();
        public class Animation
        {
            public Main main = new Main();
            public class Main
            {
                /// <summary>
                /// These curves are rebuilt for each animation phase and evaluated against that
                /// phase's timer.
                /// </summary>
                public AnimationCurve position_Y;
                public AnimationCurve alpha;
                public AnimationCurve angle;
            }

            public Shadow shadow = new Shadow();
            public class Shadow
            {
                public AnimationCurve alpha;
            }
        }

        public _Sprite_Name _sprite_Name = new _Sprite_Name();
        public class _Sprite_Name
        {
            public string idle = "UI_Gameplay_Penguin_Trap_Penguin_Main_Idle";
            public string fly = "UI_Gameplay_Penguin_Trap_Penguin_Main_Fly";
        }
    }

    private class Ice_Cube
    {
        /// <summary>
        /// Ids of the six neighbouring cubes, -1 where the board has no neighbour; filled once by
        /// Init__Ice_Cube__Side_Id.
        /// </summary>
        public int[] side_Ids;
        public int type;
        /// <summary>
        /// False once the cube has dropped; input, splash and drop checks all skip cubes with it
        /// false.
        /// </summary>
        public bool exist;
        /// <summary>
        /// Starts at 1 and falls with hits; both the sink depth (Ice_Cube__Position_Y) and the tilt
        /// range (Ice_Cube__Hit__Angle) are driven by it.
        /// </summary>
        public float hp;
        public float angle;
    }

    /// <summary>
    /// Logical board, one entry per cube id 0 to 36, kept parallel to cls.ice_Cubes.
    /// </summary>
    private Ice_Cube[] ice_Cubes;

    public _Ice_Cube _ice_Cube = new _Ice_Cube();
    public class _Ice_Cube
    {
        /// <summary>
        /// 種類。
        /// </summary>
        public _Type _type = new _Type();
        public class _Type
        {
            public int white;
            public int blue;
            /// <summary>
            /// Set after white and blue in Init__Ice_Cube__Type and used as the count of types: the
            /// length of the per-type tally and the exclusive bound of the random pick.
            /// </summary>
            public int number;
        }

        /// <summary>
        /// 氷塊の総数。
        /// </summary>
        /// <value>37</value>
        public readonly int number = 37;

        /// <summary>
        /// 一種類の氷塊の最大数。
        /// </summary>
        /// <value>19</value>
        public readonly int number_Max__Per_Type = 19;

        /// <summary>
        /// 辺の数。
        /// </summary>
        /// <value>6</value>
        public readonly int side_Number = 6;

        /// <summary>
        /// ペンギンが配置されている場所の ID。
        /// </summary>
        /// <value>18</value>
        public readonly int id_Middle = 18;

        /// <summary>
        /// 配置後のアニメーション。氷塊を落下させる時も利用する。
        /// </summary>
        public Animation animation = new Animation();
        public class Animation
        {
            public _Step _step = new _Step();
            public class _Step
            {
                /// <summary>
                /// Per-animation step ids, used only by the start rise-in; drop animations ignore
                /// the step field.
                /// </summary>
                public int standby;
                public int active;
            }

            public _Time _time = new _Time();
            public class _Time
            {
                /// <summary>
                /// 残留の長さ。
                /// </summary>
                /// <value>0.5</value>
                public readonly float standby_Max = 0.5f;
                /// <summary>
                /// 稼働の長さ。
                /// </summary>
                /// <value>0.25</value>
                public readonly float active = 0.25f;
            }

            public _Position _position = new _Position();
            public class _Position
            {
                /// <summary>
                /// Vertical distance a cube travels in both the rise-in and the drop animation.
                /// </summary>
                public readonly float down = -15f;
            }
        }

        /// <summary>
        /// Depth a cube sinks at hp 0; Ice_Cube__Position_Y scales it by 1 - hp, so hp 0.4 gives -5
        /// × 0.6 = -3.
        /// </summary>
        public readonly float position_Offset_Max = -5f;
        /// <summary>
        /// Tilt limit at hp 0; Ice_Cube__Hit__Angle picks within ±7.5 × (1 - hp), so hp 0.4 allows
        /// up to ±4.5.
        /// </summary>
        public readonly float angle_Offset_Max = 7.5f;

        public Input input = new Input();
        public class Input
        {
            /// <summary>
            /// True while one cube is locked by a touch; cleared after the tap's hit is applied.
            /// </summary>
            public bool active;
            /// <summary>
            /// Whether the touch was still held this frame: Ice_Cube__Input__Update__Start clears
            /// it and Ice_Cube__Input__Stationary sets it again for the locked cube, so staying
            /// false means the finger left.
            /// </summary>
            public bool keep;
            /// <summary>
            /// Cube id the current touch is bound to.
            /// </summary>
            public int lock_Id;

            /// <summary>
            /// Hold time for the locked cube; Ice_Cube__Input__Update__End caps it at time (0.3 s),
            /// and power is timer / time, so power stays between 0 and 1.
            /// </summary>
            public float timer;
            public readonly float time = 0.3f;
        }

        public Power power = new Power();
        public class Power
        {
            /// <summary>
            /// 基礎威力のランダム振れ幅の割合。
            /// </summary>
            /// <value>0.5</value>
            public readonly float hit_Offset_Ratio = 0.5f;

            /// <summary>
            /// 延焼通知を受け取った時の威力減衰割合。
            /// </summary>
            /// <value>0.5</value>
            public readonly float splash_Decrease_Ratio = 0.5f;

            /// <summary>
            /// 辺一つ分の減衰量。
            /// </summary>
            public readonly float splash_Decrease_Per_Side = 1f / 12f;
        }

        public Hit hit = new Hit();
        public class Hit
        {
            public int hit;
            public int drop;
        }

        /// <summary>
        /// 一単位のデータに含まれる最大スロット数
        /// </summary>
        public readonly int data_Slot_Number = 4;

        public string sprite_Name = "UI_Gameplay_Penguin_Trap_Ice_Cube";
    }

    /// <summary>
    /// Working lists for one hit: cubes damaged and cubes dropping. Ice_Cube__Hit_ and the drop
    /// cascade fill them, and Ice_Cube__Hit__Set applies and clears them; while filled they also
    /// stop a cube being splashed twice in one hit.
    /// </summary>
    private List<int> ice_Cube__Hits = new List<int>();
    private List<int> ice_Cube__Drops = new List<int>();
    /// <summary>
    /// Running cube animations: the rise-in at round start and the fall after each drop. Finished
    /// entries are removed by the update methods.
    /// </summary>
    private List<Ice_Cube__Animation> ice_Cube__Animations = new List<Ice_Cube__Animation>();

    private class Ice_Cube__Animation
    {
        /// <summary>
        /// Cube id the animation drives, indexing both ice_Cubes and cls.ice_Cubes.
        /// </summary>
        public int id;
        public int step;
        public float timer;
        public float time;

        public Animation animation = new Animation();
        public class Animation
        {
            public AnimationCurve position_Y;
            public AnimationCurve alpha;
        }
    }

    /// <summary>
    /// State of this table's reset button; kept here but moved between states only by table_Game
    /// methods.
    /// </summary>
    public UI__Gameplay__Table_Game._Button_Reset _button_Reset = new UI__Gameplay__Table_Game._Button_Reset();
    public __Button_Reset __button_Reset = new __Button_Reset();
    public class __Button_Reset
    {
        public readonly string sprite_Name = "UI_Gameplay_Penguin_Trap_Button_Reset_Button";
    }

    // ルーレット。
    public _Wheel _wheel = new _Wheel();
    public class _Wheel
    {
        /// <summary>
        /// Hand angle in degrees, wrapped into [0, 360) by Wheel__Update.
        /// </summary>
        public float angle;
        public bool active;
        public float timer;
        public float time;
        public float speed;
        /// <summary>
        /// Speed lost per unit of TiMe once the full-speed period ends; set to speed ×
        /// decelerate_Ratio.
        /// </summary>
        public float decelerate;
        public _Time _time = new _Time();
        public class _Time
        {
            public readonly float min = 0.25f;
            public readonly float max = 0.5f;
        }
        /// <summary>
        /// 減速比例。
        /// </summary>
        public readonly float decelerate_Ratio = 1.5f;
        public _Speed _speed = new _Speed();
        public class _Speed
        {
            public readonly float min = 720f;
            public readonly float max = 1440f;
        }
        /// <summary>
        /// True only on the client that spun the wheel, so only that client reports the final
        /// angle.
        /// </summary>
        public bool is_Send;
    }

    // ペンギンを装飾できるオプション系の要素は一切用意しない。せっかく面白ロジックなので、ヘンな余計な情報は与えたくない。
    #region Base

    public void Init()
    {
        // Must run before _Start: sets the phase, type, step and hit ids and the board's neighbour
        // table that every later method reads.
        Init__State();
        Init__Ice_Cube();
        Init__Button_Reset();
    }

    private void Init__State()
    {
        Init__State__Id();
        Init__State__Start__Step();
    }

    private void Init__State__Id()
    {
        // Each Order call takes the same counter I, so the four phase ids follow the listed order.
        int I = -1;
        Order(ref I, ref __state._id.ready);
        Order(ref I, ref __state._id.start);
        Order(ref I, ref __state._id.stay);
        Order(ref I, ref __state._id.end);
    }

    // 開始時の段階。
    private void Init__State__Start__Step()
    {
        int I = -1;
        Order(ref I, ref __state._start._step.ice_Cube);
        Order(ref I, ref __state._start._step.penguin.fall);
        Order(ref I, ref __state._start._step.penguin.angle);
    }

    private void Init__Ice_Cube()
    {
        // The container comes first because the side id table writes into the arrays it allocates.
        Init__Ice_Cube__Container();
        Init__Ice_Cube__Side_Id();
        Init__Ice_Cube__Type();
        Init__Ice_Cube__Animation__Step();
        Init__Ice_Cube__Hit();
    }

    // 各氷塊の情報を管理する容器。
    private void Init__Ice_Cube__Container()
    {
        // 37 cubes, each with a six-slot neighbour array.
        ice_Cubes = new Ice_Cube[_ice_Cube.number];
        for (int I = 0; I < ice_Cubes.Length; I++)
        {
            ice_Cubes[I] = new Ice_Cube();
            ice_Cubes[I].side_Ids = new int[_ice_Cube.side_Number];
        }
    }

    // 隣接している他の氷塊の ID。改変性が高く頻痩が伴うためコード量が多くなる。
    // 行の I が ID に一致。
    // Side_Ids に -1 が含まれていると対応する位置に氷塊がないので参照しない。
    // Side_Ids の要素 J は、左上右下左上右下に対応。
    private void Init__Ice_Cube__Side_Id()
    {
        int I = 0;
        int J = 0;

        Init__Ice_Cube__Side_Id_(ref I, ref J, -1, -1, 3, 6, 2, -1);
        Init__Ice_Cube__Side_Id_(ref I, ref J, -1, -1, 4, 7, 3, -1);
        Init__Ice_Cube__Side_Id_(ref I, ref J, -1, 0, 6, 9, 5, -1);
        Init__Ice_Cube__Side_Id_(ref I, ref J, -1, 1, 7, 10, 6, 0);
        Init__Ice_Cube__Side_Id_(ref I, ref J, -1, -1, 8, 11, 7, 1);
        Init__Ice_Cube__Side_Id_(ref I, ref J, -1, 2, 9, 12, -1, -1);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 0, 3, 10, 13, 9, 2);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 1, 4, 11, 14, 10, 3);
        Init__Ice_Cube__Side_Id_(ref I, ref J, -1, -1, -1, 15, 11, 4);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 2, 6, 13, 17, 12, 5);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 3, 7, 14, 18, 13, 6);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 4, 8, 15, 19, 14, 7);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 5, 9, 17, 21, 16, -1);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 6, 10, 18, 22, 17, 9);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 7, 11, 19, 23, 18, 10);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 8, -1, 20, 24, 19, 11);
        Init__Ice_Cube__Side_Id_(ref I, ref J, -1, 12, 21, -1, -1, -1);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 9, 13, 22, 25, 21, 12);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 10, 14, 23, 26, 22, 13);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 11, 15, 24, 27, 23, 14);
        Init__Ice_Cube__Side_Id_(ref I, ref J, -1, -1, -1, -1, 24, 15);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 12, 17, 25, 28, -1, 16);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 13, 18, 26, 29, 25, 17);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 14, 19, 27, 30, 26, 18);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 15, 20, -1, 31, 27, 19);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 17, 22, 29, 32, 28, 21);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 18, 23, 30, 33, 29, 22);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 19, 24, 31, 34, 30, 23);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 21, 25, 32, -1, -1, -1);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 22, 26, 33, 35, 32, 25);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 23, 27, 34, 36, 33, 26);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 24, -1, -1, -1, 34, 27);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 25, 29, 35, -1, -1, 28);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 26, 30, 36, -1, 35, 29);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 27, 31, -1, -1, 36, 30);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 29, 33, -1, -1, -1, 32);
        Init__Ice_Cube__Side_Id_(ref I, ref J, 30, 34, -1, -1, -1, 33);
    }

    // 和書きの保守性が低下するので代理メソッドを用意し、直訳的な書き方にして保守性を確保する。
    private void Init__Ice_Cube__Side_Id_
    (
        ref int I,
        ref int J,
        int Id_1,
        int Id_2,
        int Id_3,
        int Id_4,
        int Id_5,
        int Id_6
    )
    {
        Init__Ice_Cube__Side_Id__(ref I, ref J, Id_1);
        Init__Ice_Cube__Side_Id__(ref I, ref J, Id_2);
        Init__Ice_Cube__Side_Id__(ref I, ref J, Id_3);
        Init__Ice_Cube__Side_Id__(ref I, ref J, Id_4);
        Init__Ice_Cube__Side_Id__(ref I, ref J, Id_5);
        Init__Ice_Cube__Side_Id__(ref I, ref J, Id_6);
        // Next row, starting again from slot 0.
        I += 1;
        Zero(ref J);
    }

    // Init__Ice_Cube__Side_Id_ から呼び出されるスロットへの値の設定処理。
    private void Init__Ice_Cube__Side_Id__(ref int I, ref int J, int Id)
    {
        Set(ref ice_Cubes[I].side_Ids[J], Id);
        J += 1;
    }

    private void Init__Ice_Cube__Type()
    {
        int I = -1;
        // Same counter scheme as the phase ids; white and blue are the type values and number is
        // the one after them.
        Order(ref I, ref _ice_Cube._type.white);
        Order(ref I, ref _ice_Cube._type.blue);
        Order(ref I, ref _ice_Cube._type.number);
    }

    private void Init__Ice_Cube__Animation__Step()
    {
        int I = -1;
        Order(ref I, ref _ice_Cube.animation._step.standby);
        Order(ref I, ref _ice_Cube.animation._step.active);
    }

    private void Init__Ice_Cube__Hit()
    {
        int I = -1;
        Order(ref I, ref _ice_Cube.hit.hit);
        Order(ref I, ref _ice_Cube.hit.drop);
    }

    private void Init__Button_Reset()
    {
        // The fixed blue and red are handed to table_Game along with this table's button sprite.
        table_Game.Button_Reset__Init_
        (
            // 色は同期の都合で固定値にしておく。
            ref _button_Reset, _Palette._blue.a._2, _Palette.red,
            __button_Reset.sprite_Name
        );
    }

    public void _Start(Vector2 Position)
    {
        // table_Game is started first, then Instantiate creates cls, which Setup needs.
        table_Game._Start(Position, _State.gameplay.penguin_Trap);
        Instantiate();
        Setup();
    }

    public void _Update()
    {
        // The phase update runs first, so a phase change this frame is seen by the button,
        // animation and input steps; the pending tap is resolved after the animations.
        State__Update();
        Button_Reset__Update();
        Ice_Cube__Animation__Update();
        Ice_Cube__Input__Update__End();
        Wheel__Update();
    }

    private void Instantiate()
    {
        // cls is fetched and initialised only when Term__ObjInstantiate returns true.
        if (Term__ObjInstantiate(ref obj, prefab, mag.ui.gameplay.root, "Penguin_Trap"))
        {
            cls = obj.GetComponent<UI__Gameplay__Penguin_Trap__Prefab>();
            cls.Init();
        }
    }

    public void _Destory()
    {
        if (obj != null)
        {
            // Runs only if obj was created; the component is destroyed along with its object.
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
        // If table_Game reports a fresh setup, the round starts locally; otherwise this client
        // enters ready and asks others for the table's current state.
        if (table_Game.Term__Setup__Start())
        {
            State__Start();
        }
        else
        {
            State__Ready();
            mag.sound.Tap();
        }
        // Both paths leave the reset button in standby idle and the wheel stopped at angle 0.
        Button_Reset__Standby_Idle();
        Wheel__Reset();
    }

    private void State__Update()
    {
        State__Ready__Update();
        State__Start__Update();
        State__End__Update();
    }

    private void State__Ready()
    {
        // Shows every cube flat and opaque with a locally randomised layout. That layout stands if
        // no reply arrives before ready.time runs out.
        Set(ref state, __state._id.ready);
        Zero(ref table_Game.__state.ready.timer);
        Ice_Cube__Input__Clear();
        Ice_Cube__Type__Reset();
        for (int I = 0; I < cls.ice_Cubes.Length; I++)
        {
            Active(cls.ice_Cubes[I].root, true);
            PosSetY(cls.ice_Cubes[I].pivot, 0f);
            AngleSet(cls.ice_Cubes[I].pivot, ice_Cubes[I].angle);
            Sprite_Alpha(ref cls.ice_Cubes[I].sprite, 1f);
        }
        // Asks other clients at this table position for their state; the answer arrives in
        // Receive__Ready__Send.
        mag.multi.passage.Penguin_Trap__Ready__Request(table_Game.position);
    }

    private void State__Ready__Update()
    {
        if (state == __state._id.ready)
        {
            // No reply in time: the local layout is kept and play goes straight to stay.
            if (Term_Timer(ref table_Game.__state.ready.timer, table_Game.__state.ready.time, true))
            {
                State__Stay();
            }
        }
    }

    private void State__Start()
    {
        // Re-randomises the layout before starting. Receive__State__Start calls State__Start_
        // directly so it keeps the layout it was sent.
        Ice_Cube__Type__Reset();
        State__Start_();
    }

    private void State__Start_()
    {
        Set(ref state, __state._id.start);
        Set(ref __state._start.step, __state._start._step.ice_Cube);
        Zero(ref _penguin._start.timer);
        PosSetY(cls.penguin__Pivot, 0f);
        // The penguin stays hidden until the cubes have had penguin_Appear seconds to rise in.
        False(cls.penguin__Main__Root);
        False(cls.penguin__Shadow__Root);
        Ice_Cube__Input__Clear();
        ice_Cube__Animations.Clear();
        // Each cube gets a standby delay random in [0, 0.5] and then rises from -15 to 0 over 0.25
        // with alpha reaching 1 at 0.125, so the board appears scattered over up to 0.75 s.
        for (int I = 0; I < cls.ice_Cubes.Length; I++)
        {
            ice_Cube__Animations.Add(new Ice_Cube__Animation());
            int J = Last(ice_Cube__Animations.Count);
            ice_Cube__Animations[J] = new Ice_Cube__Animation();
            Set(ref ice_Cube__Animations[J].id, I);
            Set(ref ice_Cube__Animations[J].step, _ice_Cube.animation._step.standby);
            Zero(ref ice_Cube__Animations[J].timer);
            Set(ref ice_Cube__Animations[J].time, Random.Range(0f, _ice_Cube.animation._time.standby_Max));
            ice_Cube__Animations[J].animation.position_Y = AnimationCurve.Linear(0f, _ice_Cube.animation._position.down, _ice_Cube.animation._time.active, 0f);
            ice_Cube__Animations[J].animation.alpha = AnimationCurve.Linear(0f, 0f, _ice_Cube.animation._time.active.Half(), 1f);
            // Cube starts hidden at the tilt stored for it, which the type reset has just set to 0
            // or the received data supplied.
            AngleSet(cls.ice_Cubes[I].pivot, ice_Cubes[I].angle);
            False(cls.ice_Cubes[I].root);
        }
        Zero(ref __state._start.sound.timer);
        // First appear sound; later ones come from the sound timer in State__Start__Update.
        mag.sound.Penguin_Trap__Ice_Cube_Appear();
    }

    private void State__Start__Update()
    {
        if (state == __state._id.start)
        {
            if (__state._start.step == __state._start._step.ice_Cube)
            {
                // Once penguin_Appear has passed, the penguin is placed at Y 80, invisible, with
                // curves for an 80 to 0 fall over 0.5 s, a fade-in over 0.25 s and the shadow
                // rising to 0.3 alpha over 0.5 s.
                if (Term_Timer(ref _penguin._start.timer, __state._start._time.penguin_Appear, true))
                {
                    __state._start.step += 1;
                    Active(cls.penguin__Main__Root, true);
                    PosSetY(cls.penguin__Main__Root, _penguin._start.position_Y_Start);
                    AngleSet(cls.penguin__Main__Angle, 0f);
                    Sprite_Refresh(ref cls.penguin__Main__Sprite, _penguin._sprite_Name.idle, 0);
                    Sprite_Alpha(ref cls.penguin__Main__Sprite, 0f);
                    _penguin.animation.main.position_Y = AnimationCurve.Linear(0f, _penguin._start.position_Y_Start, _penguin._start._time.fall, 0f);
                    _penguin.animation.main.alpha = AnimationCurve.Linear(0f, 0f, _penguin._start._time.alpha, 1f);
                    Active(cls.penguin__Shadow__Root, true);
                    Sprite_Alpha(ref cls.penguin__Shadow__Sprite, 0f);
                    _penguin.animation.shadow.alpha = AnimationCurve.Linear(0f, 0f, _penguin._start._time.fall, _penguin.shadow_Alpha);
                    mag.sound.Penguin_Trap__Penguin_Fall();
                }
                else if (Term__Ice_Cube__Animation__Update())
                {
                    if (Term_Timer(ref __state._start.sound.timer, __state._start.sound.time, true))
                    {
                        mag.sound.Penguin_Trap__Ice_Cube_Appear();
                    }
                }
            }
            else if (__state._start.step == __state._start._step.penguin.fall)
            {
                // At the end of the fall, the exact final position and alphas are set instead of
                // relying on the last curve sample.
                if (Term_Timer(ref _penguin._start.timer, _penguin._start._time.fall, true))
                {
                    __state._start.step += 1;
                    PosSetY(cls.penguin__Main__Root, 0f);
                    Sprite_Alpha(ref cls.penguin__Main__Sprite, 1f);
                    Sprite_Alpha(ref cls.penguin__Shadow__Sprite, _penguin.shadow_Alpha);
                    // Tilt curve: 0 at the start, -5 at 0.125 and back to 0 at 0.25.
                    _penguin.animation.main.angle = new AnimationCurve
                    (
                        new Keyframe(0f, 0f),
                        new Keyframe(_penguin._start._time.angle.Half(), _penguin._start.angle),
                        new Keyframe(_penguin._start._time.angle, 0f)
                    );
                }
                else
                {
                    // Mid-fall, position and both alphas are sampled from the curves at the shared
                    // timer.
                    PosSetY(cls.penguin__Main__Root, _penguin.animation.main.position_Y.Evaluate(_penguin._start.timer));
                    Sprite_Alpha(ref cls.penguin__Main__Sprite, _penguin.animation.main.alpha.Evaluate(_penguin._start.timer));
                    Sprite_Alpha(ref cls.penguin__Shadow__Sprite, _penguin.animation.shadow.alpha.Evaluate(_penguin._start.timer));
                }
            }
            else if (__state._start.step == __state._start._step.penguin.angle)
            {
                // After the tilt the angle is reset to 0 and play moves to stay, where taps are
                // accepted.
                if (Term_Timer(ref _penguin._start.timer, _penguin._start._time.angle, true))
                {
                    AngleSet(cls.penguin__Main__Angle, 0f);
                    State__Stay();
                }
                else
                {
                    AngleSet(cls.penguin__Main__Angle, _penguin.animation.main.angle.Evaluate(_penguin._start.timer));
                }
            }
        }
    }

    private void State__Stay()
    {
        Set(ref state, __state._id.stay);
    }

    private void State__End()
    {
        Set(ref state, __state._id.end);
        // The penguin lifts to Y 2 and shows fly frame 1, with a 1 s wait before the first flap.
        PosSetY(cls.penguin__Main__Root, _penguin._end.main.position_Y_Start);
        True(ref _penguin._end.main.active);
        Zero(ref _penguin._end.main.step);
        Zero(ref _penguin._end.main.timer);
        Set(ref _penguin._end.main.time, _penguin._end.main._time.start);
        One(ref _penguin._end.main.sprite_Step);
        Sprite_Refresh(ref cls.penguin__Main__Sprite, _penguin._sprite_Name.fly, _penguin._end.main.sprite_Step);
        Zero(ref _penguin._end.main.fly_Number);
        mag.sound.Penguin_Trap__Penguin_Fly();
        True(ref _penguin._end.shadow.active);
        Zero(ref _penguin._end.shadow.timer);
        // The shadow fades from 0.3 to 0 over 0.25 s, the same length as a cube's drop animation.
        _penguin.animation.shadow.alpha = AnimationCurve.Linear(0f, _penguin.shadow_Alpha, _ice_Cube.animation._time.active, 0f);
        // Moves the reset button to confirm unless it is already in confirm idle, so one press
        // restarts from the end phase.
        if (_button_Reset.state != table_Game.__button_Reset._state.confirm.idle)
        {
            Button_Reset__Standby_To_Confirm();
        }
    }

    private void State__End__Update()
    {
        if (state == __state._id.end)
        {
            State__End__Update__Penguin__Main();
            State__End__Update__Penguin__Shadow();
        }
    }

    private void State__End__Update__Penguin__Main()
    {
        if (_penguin._end.main.active)
        {
            if (_penguin._end.main.step == 0)
            {
                // After the initial wait, the first flap frame counts as flap 1 and each later
                // frame lasts 0.1 s.
                if (Term_Timer(ref _penguin._end.main.timer, _penguin._end.main.time, true))
                {
                    _penguin._end.main.step += 1;
                    Set(ref _penguin._end.main.time, _penguin._end.main._time.fly);
                    State__End__Update__Penguin__Main__Sprite();
                    State__End__Update__Penguin__Main__Number();
                }
            }
            else if (_penguin._end.main.step == 1)
            {
                // Frames alternate 1 and 2 every 0.1 s, and a flap is counted on each step to 2.
                // Trace: after the first flap the count is 1; then 2→1, 1→2 (count 2), 2→1, 1→2
                // (count 3), and at the next 2→1 the count is 3 with frame 1, so step 2 begins.
                if (Term_Timer(ref _penguin._end.main.timer, _penguin._end.main.time, true))
                {
                    State__End__Update__Penguin__Main__Sprite();
                    if (_penguin._end.main.sprite_Step == 2)
                    {
                        State__End__Update__Penguin__Main__Number();
                    }
                    if (_penguin._end.main.fly_Number >= _penguin._end.main.fly_Number_Max && _penguin._end.main.sprite_Step == 1)
                    {
                        _penguin._end.main.step += 1;
                        Set(ref _penguin._end.main.time, _penguin._end.main._time.end);
                    }
                }
            }
            else if (_penguin._end.main.step == 2)
            {
                if (Term_Timer(ref _penguin._end.main.timer, _penguin._end.main.time, true))
                {
                    _penguin._end.main.step += 1;
                    Set(ref _penguin._end.main.time, _penguin._end.main._time.fall);
                    // The penguin falls from its current Y to -40 over 0.3 s, staying opaque until
                    // 0.15 s and then fading to 0.
                    _penguin.animation.main.position_Y = AnimationCurve.Linear(0f, PosY(cls.penguin__Main__Root), _penguin._end.main._time.fall, _penguin._end.main.position_Y_End);
                    _penguin.animation.main.alpha = new AnimationCurve
                    (
                        new Keyframe(0f, 1f),
                        new Keyframe(_penguin._end.main._time.fall.Half(), 1f),
                        new Keyframe(_penguin._end.main._time.fall, 0f)
                    );
                    mag.sound.Penguin_Trap__Penguin_Fall();
                }
            }
            else if (_penguin._end.main.step == 3)
            {
                if (Term_Timer(ref _penguin._end.main.timer, _penguin._end.main.time, true))
                {
                    // Fall finished: the penguin is hidden and the main end sequence stops.
                    Active(cls.penguin__Main__Root, false);
                    False(ref _penguin._end.main.active);
                }
                else
                {
                    PosSetY(cls.penguin__Main__Root, _penguin.animation.main.position_Y.Evaluate(_penguin._end.main.timer));
                    Sprite_Alpha(ref cls.penguin__Main__Sprite, _penguin.animation.main.alpha.Evaluate(_penguin._end.main.timer));
                }
            }
        }
    }

    private void State__End__Update__Penguin__Main__Sprite()
    {
        // Advances sprite_Step with Add_Loop; the checks in State__End__Update__Penguin__Main
        // treat it as alternating between 1 and 2.
        Add_Loop(ref _penguin._end.main.sprite_Step, 1, 2, 1, 1);
        Sprite_Refresh(ref cls.penguin__Main__Sprite, _penguin._sprite_Name.fly, _penguin._end.main.sprite_Step);
    }

    private void State__End__Update__Penguin__Main__Number()
    {
        _penguin._end.main.fly_Number += 1;
        mag.sound.Penguin_Trap__Penguin_Fly();
    }

    private void State__End__Update__Penguin__Shadow()
    {
        if (_penguin._end.shadow.active)
        {
            // The shadow uses its own timer and finishes after 0.25 s, while the main sequence
            // still runs.
            if (Term_Timer(ref _penguin._end.shadow.timer, _ice_Cube.animation._time.active, true))
            {
                Active(cls.penguin__Shadow__Root, false);
                False(ref _penguin._end.shadow.active);
            }
            else
            {
                Sprite_Alpha(ref cls.penguin__Shadow__Sprite, _penguin.animation.shadow.alpha.Evaluate(_penguin._end.shadow.timer));
            }
        }
    }

    private void Button_Reset__Update()
    {
        // Press animation, then the confirm logic, then the colour change, each on the same button
        // state.
        table_Game.Button_Reset__Update__Press(ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite);
        Button_Reset__Update__Confirm();
        table_Game.Button_Reset__Update__Color_Change(ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite);
    }

    private void Button_Reset__Update__Confirm()
    {
        // The confirm countdown runs only in stay.
        if (state == __state._id.stay)
        {
            table_Game.Button_Reset__Update__Confirm(ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite);
        }
    }

    private void Button_Reset__Standby_Idle()
    {
        table_Game.Button_Reset__Standby_Idle(ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite);
    }

    private void Button_Reset__Confirm_Idle()
    {
        table_Game.Button_Reset__Confirm_Idle(ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite);
    }

    private void Button_Reset__Standby_To_Confirm()
    {
        table_Game.Button_Reset__Standby_To_Confirm(ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite);
    }

    /// <summary>
    /// In stay, a reset takes two presses: the first moves the button from standby to press, and
    /// the second (or a press while in confirm idle) restarts. In end, one press restarts. In ready
    /// and start, presses are ignored.
    /// </summary>
    private void Button_Reset__Input()
    {
        if (state == __state._id.stay)
        {
            if (_button_Reset.state == table_Game.__button_Reset._state.standby.idle || _button_Reset.state == table_Game.__button_Reset._state.confirm_To_Standby)
            {
                table_Game.Button_Reset__Standby_Press(ref _button_Reset,cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite);
                mag.sound.Tap();
            }
            else if (_button_Reset.state == table_Game.__button_Reset._state.standby.press || _button_Reset.state == table_Game.__button_Reset._state.confirm.idle)
            {
                Button_Reset__Input__Reset();
            }
        }
        else if (state == __state._id.end)
        {
            Button_Reset__Input__Reset();
        }
    }

    private void Button_Reset__Input__Reset()
    {
        // State__Start runs before Ice_Cube__Data, so others receive the newly randomised layout.
        State__Start();
        table_Game.Button_Reset__Confirm_Press(ref _button_Reset,cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite);
        mag.sound.Tap();

        mag.multi.passage.Penguin_Trap__State__Start(table_Game.position, Ice_Cube__Data());
    }

    private void Penguin__Enable(bool Enable = true)
    {
        if (Enable)
        {
            // The penguin's pivot sinks with the middle cube: hp 1 gives 0, and hp 0.4 gives -3.
            float position_Y = _ice_Cube.position_Offset_Max * (1f - ice_Cubes[_ice_Cube.id_Middle].hp / 1f);
            PosSetY(cls.penguin__Pivot, position_Y);
            Active(cls.penguin__Main__Root, true);
            PosSetY(cls.penguin__Main__Root, 0f);
            AngleSet(cls.penguin__Main__Angle, 0f);
            Sprite_Refresh(ref cls.penguin__Main__Sprite, _penguin._sprite_Name.idle, 0);
            Sprite_Alpha(ref cls.penguin__Main__Sprite, 1f);
            Active(cls.penguin__Shadow__Root, true);
            Sprite_Alpha(ref cls.penguin__Shadow__Sprite, _penguin.shadow_Alpha);
        }
        else
        {
            Active(cls.penguin__Main__Root, false);
            Active(cls.penguin__Shadow__Root, false);
        }
    }

    // 小さい方を優先して調整する。
    private void Ice_Cube__Type__Reset()
    {
        // Tally of cubes per type, indexed by type value.
        int[] type_Numbers = new int[_ice_Cube._type.number];
        Zeros(ref type_Numbers);

        for (int I = 0; I < ice_Cubes.Length; I++)
        {
            // Every cube is restored to present, full hp and flat before its type is chosen.
            True(ref ice_Cubes[I].exist);
            One(ref ice_Cubes[I].hp);
            Zero(ref ice_Cubes[I].angle);

            // Both types under 19: random pick. Once one type reaches 19, the rest go to the
            // other. Since 37 cubes cannot fit in 18 + 18, the board always ends with 19 of one
            // colour and 18 of the other.
            if (type_Numbers[_ice_Cube._type.white] < _ice_Cube.number_Max__Per_Type && type_Numbers[_ice_Cube._type.blue] < _ice_Cube.number_Max__Per_Type)
            {
                Set(ref ice_Cubes[I].type, Random.Range(0, _ice_Cube._type.number));
            }
            else if (type_Numbers[_ice_Cube._type.white] >= _ice_Cube.number_Max__Per_Type)
            {
                Set(ref ice_Cubes[I].type, _ice_Cube._type.blue);
            }
            else
            {
                Set(ref ice_Cubes[I].type, _ice_Cube._type.white);
            }

            Sprite_Refresh(ref cls.ice_Cubes[I].sprite, Ice_Cube__Sprite_Name(I), 0);
            type_Numbers[ice_Cubes[I].type] += 1;
        }
    }

    private bool Term__Ice_Cube__Animation__Update()
    {
        if (ice_Cube__Animations.Count > 0)
        {
            return true;
        }
        else return false;
    }

    private void Ice_Cube__Animation__Update()
    {
        if (Term__Ice_Cube__Animation__Update())
        {
            for (int I = 0; I < ice_Cube__Animations.Count; I++)
            {
                int Id = ice_Cube__Animations[I].id;

                // During start, the entries are rise-in animations; in any other phase they are
                // drop animations.
                if (state == __state._id.start)
                {
                    Ice_Cube__Animation__Update__Start(ref I,Id);
                }
                else
                {
                    Ice_Cube__Animation__Update__Drop(ref I,Id);
                }
            }
        }
    }

    private void Ice_Cube__Animation__Update__Start(ref int I,int Id)
    {
        if (ice_Cube__Animations[I].step == _ice_Cube.animation._step.standby)
        {
            // Standby delay elapsed: the cube becomes visible at -15 with alpha 0 and switches to
            // the 0.25 s rise.
            if (Term_Timer(ref ice_Cube__Animations[I].timer, ice_Cube__Animations[I].time,true))
            {
                ice_Cube__Animations[I].step += 1;
                Set(ref  ice_Cube__Animations[I].time, _ice_Cube.animation._time.active);
                Active(cls.ice_Cubes[Id].root, true);
                PosSetY(cls.ice_Cubes[Id].pivot, _ice_Cube.animation._position.down);
                Sprite_Alpha(ref cls.ice_Cubes[Id].sprite, 0f);
            }
        }
        else if (ice_Cube__Animations[I].step == _ice_Cube.animation._step.active)
        {
            if (Term_Timer(ref ice_Cube__Animations[I].timer, ice_Cube__Animations[I].time, true))
            {
                PosSetY(cls.ice_Cubes[Id].pivot, 0f);
                Sprite_Alpha(ref cls.ice_Cubes[Id].sprite, 1f);

                if (ice_Cube__Animations.Count == 1)
                {
                    ice_Cube__Animations.Clear();
                }
                else
                {
                    ice_Cube__Animations.RemoveAt(I);
                    I -= 1;
                }
            }
            else
            {
                PosSetY(cls.ice_Cubes[Id].pivot, ice_Cube__Animations[I].animation.position_Y.Evaluate(ice_Cube__Animations[I].timer));
                Sprite_Alpha(ref cls.ice_Cubes[Id].sprite, ice_Cube__Animations[I].animation.alpha.Evaluate(ice_Cube__Animations[I].timer));
            }
        }
    }

    private void Ice_Cube__Animation__Update__Drop(ref int I,int Id)
    {
        // Drop finished: the cube object is hidden and the entry removed the same way as in the
        // rise-in.
        if (Term_Timer(ref ice_Cube__Animations[I].timer, ice_Cube__Animations[I].time,true))
        {
            Active(cls.ice_Cubes[Id].root, false);

            if (ice_Cube__Animations.Count == 1)
            {
                ice_Cube__Animations.Clear();
            }
            else
            {
                ice_Cube__Animations.RemoveAt(I);
                I -= 1;
            }
        }
        else
        {
            PosSetY(cls.ice_Cubes[Id].pivot, ice_Cube__Animations[I].animation.position_Y.Evaluate(ice_Cube__Animations[I].timer));
            Sprite_Alpha(ref cls.ice_Cubes[Id].sprite, ice_Cube__Animations[I].animation.alpha.Evaluate(ice_Cube__Animations[I].timer));
        }
    }

    private void Ice_Cube__Input__Clear()
    {
        False(ref _ice_Cube.input.active);
        False(ref _ice_Cube.input.keep);
        ice_Cube__Hits.Clear();
        ice_Cube__Drops.Clear();
    }

    public void Ice_Cube__Input__Update__Start()
    {
        // Expected at the start of a frame, before touch callbacks: clears keep so only a
        // Stationary call for the locked cube can set it again.
        if (Term__Ice_Cube__Input__Update())
        {
            False(ref _ice_Cube.input.keep);
        }
    }

    public void Ice_Cube__Input__Update__End()
    {
        if (Term__Ice_Cube__Input__Update())
        {
            if (_ice_Cube.input.keep)
            {
                // While held, the timer runs. Reaching 0.3 s caps it and counts as a release, so a
                // hold of 0.3 s or longer fires at power 1 in that same call.
                if (Term_Timer(ref _ice_Cube.input.timer, _ice_Cube.input.time, true))
                {
                    Set(ref _ice_Cube.input.timer, _ice_Cube.input.time);
                    False(ref _ice_Cube.input.keep);
                }
            }

            if (!_ice_Cube.input.keep)
            {
                // 実際に入力が無くなったフレームの更新処理で値を得る。
                float power = _ice_Cube.input.timer / _ice_Cube.input.time;
                Ice_Cube__Hit(_ice_Cube.input.lock_Id,power);
                Ice_Cube__Input__Clear();
            }
        }
    }

    private bool Term__Ice_Cube__Input__Update()
    {
        // Only in the penguin trap gameplay state and only while a touch is locked.
        if (mag.main.Term__State(_State.gameplay.penguin_Trap))
        {
            if (_ice_Cube.input.active)
            {
                return true;
            }
        }
        return false;
    }

    private void Ice_Cube__Input__Began(int Id)
    {
        if (Term__Ice_Cube__Input__Began(Id))
        {
            // Touching a different cube first resolves the old one with the power it had built up.
            // If that hit's cascade dropped the newly touched cube, the input is cleared and
            // nothing is locked.
            if (Term__Ice_Cube__Input__Began__Change(Id))
            {
                float power = _ice_Cube.input.timer / _ice_Cube.input.time;
                Ice_Cube__Hit(_ice_Cube.input.lock_Id,power);

                if (!ice_Cubes[Id].exist)
                {
                    Ice_Cube__Input__Clear();
                    return;
                }
            }

            // Locks the new cube and starts its hold timer from 0.
            True(ref _ice_Cube.input.active);
            True(ref _ice_Cube.input.keep);
            Set(ref _ice_Cube.input.lock_Id, Id);
            Zero(ref _ice_Cube.input.timer);
            mag.sound.Penguin_Trap__Ice_Cube_Hit();
        }
    }

    private bool Term__Ice_Cube__Input__Began(int Id)
    {
        // Taps count only in stay and end, not during ready or the start animation, and only on
        // cubes still present.
        if (state == __state._id.stay || state == __state._id.end)
        {
            if (ice_Cubes[Id].exist)
            {
                if (!_ice_Cube.input.active)
                {
                    return true;
                }
                else if (_ice_Cube.input.lock_Id != Id)
                {
                    return true;
                }
            }
        }
        return false;
    }

    private bool Term__Ice_Cube__Input__Began__Change(int Id)
    {
        if (_ice_Cube.input.active)
        {
            if (_ice_Cube.input.lock_Id != Id)
            {
                return true;
            }
        }
        return false;
    }

    private void Ice_Cube__Input__Stationary(int Id)
    {
        if (state == __state._id.stay || state == __state._id.end)
        {
            // keep is set only for the cube that is locked; holding another cube does not extend
            // it.
            if (_ice_Cube.input.lock_Id == Id)
            {
                True(ref _ice_Cube.input.keep);
            }
        }
    }

    /// <summary>
    /// Damage and splash come first, then the drop cascade, then the visuals and broadcasts, then
    /// the tap effect message for the tapped cube.
    /// </summary>
    private void Ice_Cube__Hit(int Id, float Power)
    {
        Ice_Cube__Hit_(Id, Power, false);
        Ice_Cube__Hit__Drop();
        Ice_Cube__Hit__Set();
        mag.multi.passage.Penguin_Trap__Ice_Cube__Input_Effect(table_Game.position, Id);
    }

    private void Ice_Cube__Hit_(int Id, float Power, bool Is_Splash = false)
    {
        float result = 0f;
        float power = 0f;

        if (!Is_Splash)
        {
            // Direct hit: random within ±50% of Power, so power 0.5 gives a value in [0.25, 0.75].
            float hit_Power_Offset = Power * _ice_Cube.power.hit_Offset_Ratio;
            float power_Min = Power - hit_Power_Offset;
            float power_Max = Power + hit_Power_Offset;
            Set(ref power, Random.Range(power_Min, power_Max));
        }
        else
        {
            // Splash: random between half of the incoming power and the full incoming power, so
            // 0.6 gives [0.3, 0.6].
            float splash_Decrease = Power * _ice_Cube.power.splash_Decrease_Ratio;
            float power_Min = Power - splash_Decrease;
            Set(ref power, Random.Range(power_Min, Power));
        }

        if (!Is_Splash)
        {
            Set(ref result, power);
        }
        else
        {
            float power_Last = power;

            // 1/12 is taken off for each side that is board edge or a present cube; only already
            // dropped neighbours leave it. Example: 0.45 on a cube with all six neighbours present
            // gives 0.45 - 0.5 < 0, so no effect; with three neighbours gone it gives 0.45 - 0.25
            // = 0.2.
            for (int I = 0; I < ice_Cubes[Id].side_Ids.Length; I++)
            {
                // 他の氷塊との隣接が無いか、残っている氷塊との隣接ならば減退させる。
                if (Term__Ice_Cube__Hit__Splash__Power__Offset(Id, I))
                {
                    power_Last -= _ice_Cube.power.splash_Decrease_Per_Side;
                }
            }

            // A splash worn down to 0 or below leaves result at 0, so the cube is untouched and
            // the splash stops there.
            if (power_Last > 0f)
            {
                Set(ref result, power_Last);
            }
        }

        if (result > 0f)
        {
            // Example: hp 1 and result 0.6 leave 0.4 and a hit; a result of at least hp drops the
            // cube with hp 0.
            float hp = ice_Cubes[Id].hp - result;

            if (hp > 0f)
            {
                Set(ref ice_Cubes[Id].hp, hp);
                // The cube is listed before the neighbour loop, so the splash check below will not
                // come back to it.
                ice_Cube__Hits.Add(Id);
            }
            else
            {
                Zero(ref ice_Cubes[Id].hp);
                ice_Cube__Drops.Add(Id);
            }

            // The tilt is rolled from the new hp, so weaker cubes may lean further.
            Ice_Cube__Hit__Angle(Id);

            for (int I = 0; I < ice_Cubes[Id].side_Ids.Length; I++)
            {
                int Id_Side = ice_Cubes[Id].side_Ids[I];

                // Each eligible neighbour is splashed with this cube's result, so the effect
                // weakens as it spreads.
                if (Term__Ice_Cube__Hit__Splash(Id,Id_Side))
                {
                    Ice_Cube__Hit_(Id_Side, result, true);
                }
            }
        }
    }

    private bool Term__Ice_Cube__Hit__Splash__Power__Offset(int Id, int I)
    {
        // A missing neighbour (-1) counts like a present one and reduces the splash.
        if (ice_Cubes[Id].side_Ids[I] == -1)
        {
            return true;
        }
        else
        {
            int Id_Side = ice_Cubes[Id].side_Ids[I];

            if (ice_Cubes[Id_Side].exist)
            {
                return true;
            }
        }
        return false;
    }

    private void Ice_Cube__Hit__Angle(int Id)
    {
        // r is the damage taken: 0 at full hp and 1 at hp 0.
        float r = 1f - ice_Cubes[Id].hp;
        float angle_Max = _ice_Cube.angle_Offset_Max * r;
        float result = Random.Range(angle_Max.Opposite(), angle_Max);
        Set(ref ice_Cubes[Id].angle, result);
    }

    private bool Term__Ice_Cube__Hit__Splash(int Id,int Side_Id)
    {
        // A splash target must exist and must not already be in this hit's hit or drop list.
        if (Side_Id != -1 && ice_Cubes[Side_Id].exist)
        {
            if (ice_Cube__Hits.Count > 0)
            {
                for (int I = 0; I < ice_Cube__Hits.Count; I++)
                {
                    if (ice_Cube__Hits[I] == Side_Id)
                    {
                        return false;
                    }
                }
            }

            if (ice_Cube__Drops.Count > 0)
            {
                for (int I = 0; I < ice_Cube__Drops.Count; I++)
                {
                    if (ice_Cube__Drops[I] == Side_Id)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        return false;
    }

    private void Ice_Cube__Hit__Drop()
    {
        // Drops added during the loop are appended, and Count is re-read each pass, so they are
        // walked too.
        if (ice_Cube__Drops.Count > 0)
        {
            for (int I = 0; I < ice_Cube__Drops.Count; I++)
            {
                Ice_Cube__Hit__Drop__Check__Side(ice_Cube__Drops[I]);
            }
        }
    }

    /// <summary>
    /// Each neighbour of a dropped cube is checked for lost support.
    /// </summary>
    private void Ice_Cube__Hit__Drop__Check__Side(int Id)
    {
        for (int I = 0; I < ice_Cubes[Id].side_Ids.Length; I++)
        {
            Ice_Cube__Hit__Drop_(ice_Cubes[Id].side_Ids[I]);
        }
    }

    private void Ice_Cube__Hit__Drop_(int Id)
    {
        // A neighbour that is present, not already dropping and left without support drops too,
        // and its own neighbours are checked recursively.
        if (Term__Ice_Cube__Hit__Drop__Check(Id) && Term__Ice_Cube__Hit__Drop(ice_Cubes[Id].side_Ids))
        {
            // 予期せぬ連鎖的な破壊現象を回避する。
            if (ice_Cube__Hits.Count > 0)
            {
                for (int I = 0; I < ice_Cube__Hits.Count; I++)
                {
                    if (ice_Cube__Hits[I] == Id)
                    {
                        // A cube that is now dropping is taken out of the hit list, so it is not
                        // also shown as damaged.
                        ice_Cube__Hits.RemoveAt(I);
                    }
                }
            }

            ice_Cube__Drops.Add(Id);
            Ice_Cube__Hit__Drop__Check__Side(Id);
        }
    }

    private bool Term__Ice_Cube__Hit__Drop__Check(int Id)
    {
        if (Id != -1 && ice_Cubes[Id].exist)
        {
            // 上ヒットより上ドロップを見た時、上が本当に上ヒットか上ドロップを見て判断したいので、既存の処理を流用。
            if (ice_Cube__Drops.Count > 0)
            {
                for (int I = 0; I < ice_Cube__Drops.Count; I++)
                {
                    if (ice_Cube__Drops[I] == Id)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        return false;
    }

    private bool Term__Ice_Cube__Hit__Drop(int[] Side_Ids)
    {
        // A cube stays if both sides of an opposite pair (0/3, 1/4, 2/5) or all of an alternating
        // triple (0, 2, 4 or 1, 3, 5) are supported; otherwise it falls. Example: the middle cube
        // 18 stays while 10 and 26 remain.
        if (Term__Ice_Cube__Hit__Drop__Side__Exist(Side_Ids[0]) && Term__Ice_Cube__Hit__Drop__Side__Exist(Side_Ids[3]))
        {
            return false;
        }
        else if (Term__Ice_Cube__Hit__Drop__Side__Exist(Side_Ids[1]) && Term__Ice_Cube__Hit__Drop__Side__Exist(Side_Ids[4]))
        {
            return false;
        }
        else if (Term__Ice_Cube__Hit__Drop__Side__Exist(Side_Ids[2]) && Term__Ice_Cube__Hit__Drop__Side__Exist(Side_Ids[5]))
        {
            return false;
        }else if (Term__Ice_Cube__Hit__Drop__Side__Exist(Side_Ids[0]) && Term__Ice_Cube__Hit__Drop__Side__Exist(Side_Ids[2]) && Term__Ice_Cube__Hit__Drop__Side__Exist(Side_Ids[4]))
        {
            return false;
        }
        else if (Term__Ice_Cube__Hit__Drop__Side__Exist(Side_Ids[1]) && Term__Ice_Cube__Hit__Drop__Side__Exist(Side_Ids[3]) && Term__Ice_Cube__Hit__Drop__Side__Exist(Side_Ids[5]))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// ドロップ条件で対角線上にある辺をチェックする時に参照するメソッド。
    /// </summary>
    private bool Term__Ice_Cube__Hit__Drop__Side__Exist(int Id)
    {
        // A board edge counts as support; a cube already listed to drop does not.
        if (Id == -1)
        {
            return true;
        }
        else if(ice_Cubes[Id].exist)
        {
            if (ice_Cube__Drops.Count > 0)
            {
                for (int I = 0; I < ice_Cube__Drops.Count; I++)
                {
                    if (ice_Cube__Drops[I] == Id)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        return false;
    }

    private void Ice_Cube__Hit__Set()
    {
        // Surviving hits are moved and tilted and sent to others with their new hp and angle.
        if (ice_Cube__Hits.Count > 0)
        {
            for (int I = 0; I < ice_Cube__Hits.Count; I++)
            {
                int Id = ice_Cube__Hits[I];
                Ice_Cube__Hit__Set__Hit(Id);
                mag.multi.passage.Penguin_Trap__Ice_Cube__Hit(table_Game.position, Id, ice_Cubes[Id].hp, ice_Cubes[Id].angle);
            }
        }

        if (ice_Cube__Drops.Count > 0)
        {
            for (int I = 0; I < ice_Cube__Drops.Count; I++)
            {
                int Id = ice_Cube__Drops[I];
                Ice_Cube__Hit__Set__Drop(Id);
                mag.multi.passage.Penguin_Trap__Ice_Cube__Drop(table_Game.position, Id, ice_Cubes[Id].angle);

                // The middle cube dropping ends the round locally and tells others.
                if (Id == _ice_Cube.id_Middle)
                {
                    State__End();
                    mag.multi.passage.Penguin_Trap__State__End(table_Game.position);
                }
            }
        }

        // Both lists are emptied for the next hit.
        ice_Cube__Hits.Clear();
        ice_Cube__Drops.Clear();
    }

    private void Ice_Cube__Hit__Set__Hit(int Id)
    {
        float position_Y = Ice_Cube__Position_Y(Id);
        PosSetY(cls.ice_Cubes[Id].pivot, position_Y);
        AngleSet(cls.ice_Cubes[Id].pivot, ice_Cubes[Id].angle);
        if(Id == _ice_Cube.id_Middle)
        {
            PosSetY(cls.penguin__Pivot, position_Y);
        }
    }

    private void Ice_Cube__Hit__Set__Drop(int Id)
    {
        // Marks the cube gone and adds a 0.25 s fall from its current Y down 15, opaque until
        // 0.125 s and then fading. Receive__Ice_Cube__Drop uses it as well.
        AngleSet(cls.ice_Cubes[Id].pivot, ice_Cubes[Id].angle);
        False(ref ice_Cubes[Id].exist);
        ice_Cube__Animations.Add(new Ice_Cube__Animation());
        int I = Last(ice_Cube__Animations.Count);
        Set(ref ice_Cube__Animations[I].id, Id);
        Zero(ref ice_Cube__Animations[I].timer);
        Set(ref ice_Cube__Animations[I].time, _ice_Cube.animation._time.active);
        float position_Y = PosY(cls.ice_Cubes[Id].pivot);
        ice_Cube__Animations[I].animation.position_Y = AnimationCurve.Linear(0f, position_Y, _ice_Cube.animation._time.active, position_Y + _ice_Cube.animation._position.down);
        ice_Cube__Animations[I].animation.alpha = new AnimationCurve
        (
            new Keyframe(0f, 1f),
            new Keyframe(_ice_Cube.animation._time.active.Half(), 1f),
            new Keyframe(_ice_Cube.animation._time.active, 0f)
        );
    }

    private void Ice_Cube__Set(string Ice_Cube_Data)
    {
        Ice_Cube__Set__Data(Ice_Cube_Data);
        Ice_Cube__Set__Object();
    }

    private void Ice_Cube__Set__Data(string Ice_Cube_Data)
    {
        // Rows are split on semicolons and slots on commas; only the first min(rows, 37) rows are
        // read.
        string[] slash__Cut = String_Resolve(Ice_Cube_Data, chr_Semicolon);
        string[][] coron__Cut = new string[slash__Cut.Length][];
        int row_Number = Mathf.Min(slash__Cut.Length, ice_Cubes.Length);

        for (int I = 0; I < row_Number; I++)
        {
            int K = 0;
            coron__Cut[I] = String_Resolve(slash__Cut[I], chr_Comma);
            // A short row is skipped, so that cube keeps its previous values.
            if (coron__Cut[I] == null || coron__Cut[I].Length < _ice_Cube.data_Slot_Number)
            {
                continue;
            }
            Set(ref ice_Cubes[I].type, String__To__Int(coron__Cut[I][K]));
            K += 1;
            Set(ref ice_Cubes[I].exist, String__To__Bool(coron__Cut[I][K]));
            K += 1;
            // InvariantCulture matches the writer in Ice_Cube__Data; a failed parse sets the value
            // to 0.
            float.TryParse(coron__Cut[I][K], NumberStyles.Float, CultureInfo.InvariantCulture, out ice_Cubes[I].hp);
            K += 1;
            float.TryParse(coron__Cut[I][K], NumberStyles.Float, CultureInfo.InvariantCulture, out ice_Cubes[I].angle);
            K += 1;
        }
    }

    private void Ice_Cube__Set__Object()
    {
        // Present cubes are shown at their hp-based depth, tilt and colour; dropped ones are
        // hidden.
        for (int I = 0; I < ice_Cubes.Length; I++)
        {
            if (ice_Cubes[I].exist)
            {
                Active(cls.ice_Cubes[I].root, true);
                PosSetY(cls.ice_Cubes[I].pivot, Ice_Cube__Position_Y(I));
                AngleSet(cls.ice_Cubes[I].pivot, ice_Cubes[I].angle);
                Sprite_Refresh(ref cls.ice_Cubes[I].sprite, Ice_Cube__Sprite_Name(I), 0);
                Sprite_Alpha(ref cls.ice_Cubes[I].sprite, 1f);
            }
            else
            {
                Active(cls.ice_Cubes[I].root, false);
            }
        }
    }

    private void Ice_Cube__Set__Sprite()
    {
        // Refreshes only the colour sprites; position and visibility are left to State__Start_.
        for (int I = 0; I < ice_Cubes.Length; I++)
        {
            Sprite_Refresh(ref cls.ice_Cubes[I].sprite, Ice_Cube__Sprite_Name(I), 0);
        }
    }

    private string Ice_Cube__Sprite_Name(int Id)
    {
        string result = _ice_Cube.sprite_Name;

        // Every type other than white gets the blue sprite.
        if (ice_Cubes[Id].type == _ice_Cube._type.white)
        {
            String_Add(ref result, str_White, 0);
        }
        else
        {
            String_Add(ref result, str_Blue, 0);
        }
        return result;
    }

    private float Ice_Cube__Position_Y(int Id)
    {
        // hp 1 gives 0 and hp 0 gives -5; dividing by 1f leaves hp unchanged.
        return _ice_Cube.position_Offset_Max * (1f - ice_Cubes[Id].hp / 1f);
    }

    private string Ice_Cube__Data()
    {
        // Format: one row per cube joined by semicolons, each row being type, exist, hp and angle
        // joined by commas. hp and angle use InvariantCulture so a decimal comma cannot clash with
        // the slot separator.
        string[][] slots = new string[ice_Cubes.Length][];
        int I, K;
        for (I = 0; I < slots.Length; I++)
        {
            K = 0;
            slots[I] = new string[_ice_Cube.data_Slot_Number];
            Set(ref slots[I][K], ice_Cubes[I].type.ToString());
            K += 1;
            Set(ref slots[I][K], Bool__To__String(ice_Cubes[I].exist));
            K += 1;
            Set(ref slots[I][K], ice_Cubes[I].hp.ToString(CultureInfo.InvariantCulture));
            K += 1;
            Set(ref slots[I][K], ice_Cubes[I].angle.ToString(CultureInfo.InvariantCulture));
            K += 1;
        }
        string[] rows = new string[ice_Cubes.Length];
        for (int J = 0; J < rows.Length; J++)
        {
            rows[J] = String_Merge(slots[J], str_Comma);
        }
        return String_Merge(rows, str_Semicolon);
    }

    private void Wheel__Reset()
    {
        // Stops any spin and snaps the hands to 0.
        Wheel__End();
        Zero(ref _wheel.angle);
        AngleSets(cls.wheel__Hand__Pivots, _wheel.angle);
    }

    private void Wheel__Start()
    {
        // Picks a full-speed time in [0.25, 0.5] and a speed in [720, 1440], and sends them so
        // others run the same spin.
        Set(ref _wheel.time, Random.Range(_wheel._time.min, _wheel._time.max));
        Set(ref _wheel.speed, Random.Range(_wheel._speed.min, _wheel._speed.max));
        Wheel__Start_(_wheel.time, _wheel.speed);
        True(ref _wheel.is_Send);
        mag.multi.passage.Penguin_Trap__Wheel__Rotate(table_Game.position, _wheel.time, _wheel.speed);
    }

    private void Wheel__Start_(float Time_, float Speed)
    {
        Set(ref _wheel.time, Time_);
        Set(ref _wheel.speed, Speed);
        Zero(ref _wheel.timer);
        // Example: speed 1000 gives decelerate 1500.
        Set(ref _wheel.decelerate, _wheel.speed * _wheel.decelerate_Ratio);
        True(ref _wheel.active);
        mag.sound.Trigger();
    }

    private void Wheel__End()
    {
        False(ref _wheel.active);
    }

    private void Wheel__Update()
    {
        if (_wheel.active)
        {
            // The hands turn with a decreasing angle, wrapped back into [0, 360).
            _wheel.angle -= _wheel.speed.TiMe();

            while (_wheel.angle < 0f)
            {
                _wheel.angle += 360f;
            }

            AngleSets(cls.wheel__Hand__Pivots, _wheel.angle);

            // Full speed while the timer is under time, then speed falls by decelerate.TiMe() per
            // update until it reaches 0 or below.
            if(_wheel.timer < _wheel.time)
            {
                Term_Timer(ref _wheel.timer, _wheel.time, false);
            }
            else
            {
                _wheel.speed -= _wheel.decelerate.TiMe();
                if(_wheel.speed <= 0f)
                {
                    Wheel__End();
                    // Only the spinner sends its final angle, and others snap to it, so every
                    // client ends on the same angle.
                    if (_wheel.is_Send)
                    {
                        False(ref _wheel.is_Send);
                        mag.multi.passage.Penguin_Trap__Wheel__Angle(table_Game.position, _wheel.angle);
                    }
                }
            }
        }
    }

    private void Wheel__Angle(float Angle)
    {
        // Stops any spin in progress before snapping the hands.
        Wheel__End();
        Set(ref _wheel.angle, Angle);
        AngleSets(cls.wheel__Hand__Pivots, _wheel.angle);
    }

    #endregion

    #region Input

    /// <summary>
    /// Public entry points for touch input, each forwarding to the matching handler.
    /// </summary>
    public void Input__Button_Reset()
    {
        Button_Reset__Input();
    }

    public void Input__Ice_Cube__Began(int Id)
    {
        Ice_Cube__Input__Began(Id);
    }

    public void Input__Ice_Cube__Stationary(int Id)
    {
        Ice_Cube__Input__Stationary(Id);
    }

    public void Input__Wheel()
    {
        Wheel__Start();
    }

    #endregion

    #region  Receive

    private bool Term__Receive(Vector2 Position)
    {
        // Accepts a message only if table_Game matches it to this game and table position.
        return table_Game.Term__Receive(_State.gameplay.penguin_Trap, Position);
    }

    private bool Term__Receive__Ice_Cube__Id(int Id)
    {
        // Checked against both arrays before any indexing with a received id.
        return Id >= 0 && Id < ice_Cubes.Length && Id < cls.ice_Cubes.Length;
    }

    public void Receive__Ready__Request(string Sender, Vector2 Position)
    {
        if (Term__Receive__Ready__Request(Position))
        {
            int State = 0;

            // A table in start is reported as stay, so the joining client skips the intro
            // animation. A table in end is reported as end.
            if (state == __state._id.start || state == __state._id.stay)
            {
                Set(ref State, __state._id.stay);
            }
            else if (state == __state._id.end)
            {
                Set(ref State, __state._id.end);
            }

            // Replies to the asking sender with the phase, the board data and the wheel angle.
            mag.multi.passage.Penguin_Trap__Ready__Send(Sender, State, Ice_Cube__Data(), _wheel.angle);
        }
    }

    private bool Term__Receive__Ready__Request(Vector2 Position)
    {
        // Only clients past ready answer, so two waiting clients do not feed each other.
        if (Term__Receive(Position) && state != __state._id.ready)
        {
            return true;
        }
        else return false;
    }

    public void Receive__Ready__Send(int State, string Ice_Cube_Data, float Wheel_Angle)
    {
        // Applied only while ready; the first reply moves state on, so later replies are ignored.
        if (state == __state._id.ready)
        {
            Ice_Cube__Set(Ice_Cube_Data);
            Set(ref state, State);

            // In stay, the penguin sits on the middle cube and the button is in standby. Otherwise
            // (end), the penguin is hidden and the button is in confirm idle.
            if(state == __state._id.stay)
            {
                Penguin__Enable(true);
                Button_Reset__Standby_Idle();
            }
            else
            {
                Penguin__Enable(false);
                Button_Reset__Confirm_Idle();
            }

            Wheel__Angle(Wheel_Angle);
        }
    }

    public void Receive__State__Start(Vector2 Position, string Ice_Cube_Data)
    {
        if (Term__Receive(Position))
        {
            // Uses the sender's layout and then runs the start intro without re-randomising.
            Ice_Cube__Set__Data(Ice_Cube_Data);
            Ice_Cube__Set__Sprite();
            State__Start_();
            Button_Reset__Standby_Idle();
        }
    }

    public void Receive__State__End(Vector2 Position)
    {
        if (Term__Receive(Position))
        {
            // Ends the round locally; the button goes straight to confirm idle.
            State__End();
            Button_Reset__Confirm_Idle();
        }
    }

    public void Receive__Ice_Cube__Input_Effect(Vector2 Position, int Id)
    {
        if (Term__Receive(Position) && Term__Receive__Ice_Cube__Id(Id))
        {
            if (state == __state._id.stay || state == __state._id.end)
            {
                // Shows the tap effect at the cube's screen position, only in stay or end.
                Vector2 position = mag.ui.Positor(cls.ice_Cubes[Id].root, mag.ui.root);
                mag.ui.eff._Set(mag.ui.eff._id.input, position, 0);
                mag.sound.Penguin_Trap__Ice_Cube_Hit();
            }
        }
    }

    public void Receive__Ice_Cube__Hit(Vector2 Position, int Id, float Hp, float Angle)
    {
        if (Term__Receive(Position) && Term__Receive__Ice_Cube__Id(Id))
        {
            if (state == __state._id.stay || state == __state._id.end)
            {
                if (ice_Cubes[Id].exist)
                {
                    // hp only goes down, so a stale or repeated hit message can never restore a
                    // cube.
                    if (ice_Cubes[Id].hp > Hp)
                    {
                        Set(ref ice_Cubes[Id].hp, Hp);
                        Set(ref ice_Cubes[Id].angle, Angle);
                        Ice_Cube__Hit__Set__Hit(Id);
                    }
                }
            }
        }
    }

    public void Receive__Ice_Cube__Drop(Vector2 Position, int Id, float Angle)
    {
        if (Term__Receive(Position) && Term__Receive__Ice_Cube__Id(Id))
        {
            if (state == __state._id.stay || state == __state._id.end)
            {
                // Applied once: after Ice_Cube__Hit__Set__Drop, exist is false and repeats are
                // skipped.
                if (ice_Cubes[Id].exist)
                {
                    Set(ref ice_Cubes[Id].angle, Angle);
                    Ice_Cube__Hit__Set__Drop(Id);
                }
            }
        }
    }

    public void Receive__Wheel__Rotate(Vector2 Position, float Time_, float Speed)
    {
        if (Term__Receive(Position))
        {
            // Runs the sender's spin here; is_Send is cleared so this client does not report the
            // final angle.
            Wheel__Start_(Time_, Speed);
            False(ref _wheel.is_Send);

            Vector2 position = mag.ui.Positor(cls.wheel__Input__Pivot, mag.ui.root);
            mag.ui.eff._Set(mag.ui.eff._id.input, position, 0);
        }
    }

    public void Receive__Wheel__Angle(Vector2 Position, float Angle)
    {
        if (Term__Receive(Position))
        {
            // Snaps to the spinner's final angle and clears is_Send.
            Wheel__Angle(Angle);
            False(ref _wheel.is_Send);
        }
    }

    #endregion
}
