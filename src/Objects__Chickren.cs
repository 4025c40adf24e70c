/*
 * Runs a wandering object as a timed state machine with idle, walk, swim and fly states, plus
 * carry and throw entries called from outside. Init must run first: it takes mag from om, numbers
 * the states, builds the physics body and enters idle. Each frame _Update runs the current state's
 * update, which sets speeds and loops sprite frames, then Physics, which may switch state through
 * Physics_State_Renew before gravity is applied. The timer and time fields are shared by every
 * timed state, so entering a state overwrites the previous state's countdown.
 */
using UnityEngine;

public class Objects__Chickren : MyBehaviour {
    // ------------------------ ▼ 객체, 컴포넌트, 변수 ------------------------

    public Manager mag;
    public Objects__Main om;

    public Display display = new Display();

    public States states = new States();

    public Sprite sprite = new Sprite();
    readonly string sprite_Name = "Objects_Chickren";

    public Size size = new Size();
    public Speeds speeds = new Speeds();

    [System.NonSerialized]
    public int step;
    /// <summary>
    /// Countdown for the current idle, walk or swim state; each state entry re-rolls time between
    /// that state's min and max, e.g. between 0.5 and 3 for idle.
    /// </summary>
    [System.NonSerialized]
    public float timer;
    [System.NonSerialized]
    public float time;

    // ------------------------ ▲ 객체, 컴포넌트, 변수 ------------------------



    // ------------------------ ▼ 작동 코드 ------------------------

    public class Display {
        public readonly int offset = 10;
    }

    /// <summary>
    /// Tuning values per state; the ints in Id and Fly.States hold no meaningful ids until
    /// Init_State and Init_State_Fly fill them.
    /// </summary>
    public class States {
        public Id id = new Id();
        public Idle idle = new Idle();
        public Walk walk = new Walk();
        public Swim swim = new Swim();
        public Fly fly = new Fly();
        public _Throw _throw = new _Throw();

        public class Id {
            public int idle;
            public int walk;
            public int swim;
            public int fly;
        }
        public class Idle {
            public Times times = new Times();
            public Sprite sprite = new Sprite();

            public class Times {
                public readonly float min = 0.5f;
                public readonly float max = 3f;
            }
            public class Sprite {
                public readonly int step = 2;
                public readonly float interval = 0.1f;
            }
        }
        public class Walk {
            public Speeds speeds = new Speeds();
            public Times times = new Times();
            public Sprite sprite = new Sprite();
            public class Speeds {
                public readonly float min = 5f;
                public readonly float max = 30f;
            }
            public class Times {
                public readonly float min = 0.5f;
                public readonly float max = 3f;
            }
            public class Sprite {
                public readonly int step = 2;
                public readonly float interval = 0.1f;
            }
        }
        public class Swim {
            public Speeds speeds = new Speeds();
            public Times times = new Times();
            public Sprite sprite = new Sprite();
            public class Speeds {
                public X x = new X();
                public Y y = new Y();

                public class X {
                    public readonly float min = 0;
                    public readonly float max = 20f;
                }
                public class Y {
                    public readonly float min = 40f;
                    public readonly float max = 60f;
                }
            }
            public class Times {
                public readonly float min = 1f;
                public readonly float max = 3f;
            }
            public class Sprite {
                public readonly int step = 2;
                public readonly float interval = 0.075f;
            }
        }
        public class Fly {
            /// <summary>
            /// Current fly sub-state, compared against Fly.States, which Init_State_Fly numbers
            /// starting from 0.
            /// </summary>
            public int state;
            public States states = new States();
            public Speeds speeds = new Speeds();
            public Sprite sprite = new Sprite();

            public class States {
                public int fall;
                public int forward;
                public int _throw;
            }
            public class Speeds {
                public Vertical vertical = new Vertical();
                public Forward forward = new Forward();

                public class Vertical {
                    public X x = new X();
                    public class X {
                        public readonly float min = 0;
                        public readonly float max = 20f;
                    }
                }
                public class Forward {
                    public X x = new X();
                    public Y y = new Y();

                    public class X {
                        public readonly float min = 40f;
                        public readonly float max = 60f;
                    }
                    public class Y {
                        public readonly float min = 10f;
                        public readonly float max = 60f;
                    }
                }
            }
            public class Sprite {
                public readonly int step = 2;
                public readonly float interval = 0.075f;
            }
        }
        public class _Throw {
            /// <summary>
            /// Multiplier on horizontal speed when thrown: a speed.x of 40 becomes 10.
            /// </summary>
            public readonly float speed_Down_Rate = 0.25f;
        }
    }

    /// <summary>
    /// Animation cursor for sprite slot 0, passed by ref to the MyBehaviour sprite helpers;
    /// _Sprite_Set writes step_Min, step_Max and the timing fields.
    /// </summary>
    public class Sprite {
        public int step;
        public int step_Min;
        public int step_Max;
        public float timer;
        public float time;

        public Position position = new Position();

        public class Position {
            /// <summary>
            /// Pivot Y values: standard when free and carry while held; State_Carry,
            /// State_Pick_Down and State_Throw switch between them.
            /// </summary>
            public readonly int standard = 4;
            public readonly int carry = 3;
        }
    }
    public class Size {
        public readonly float width = 5;
        public readonly float height = 7;
    }
    public class Speeds {
        /// <summary>
        /// heading and fall have no initializer and so stay 0; fall is the value Physics_After
        /// passes to om.Term__Speed_Y__Heading, while gravity and fall_limit go to Gravity_Run.
        /// </summary>
        public readonly float heading;
        public readonly float fall;
        public readonly float fall_limit = -100;
        public readonly float gravity = 100;
    }

    /// <summary>
    /// mag must be taken from om before Init_State and Init_Physics, because both read it.
    /// Direction goes to om.Direction_Init before State_Idle, and idle does not change direction.
    /// </summary>
    public void Init(int Direction) {
        mag = om.mag;

        Init_State();
        Init_State_Fly();
        Init_Physics();

        // The effect Y offset is MyExtension.Half of the body height of 7.
        Set(ref om._effect.position_Y_Offset, MyExtension.Half(size.height));

        PosSetY(om.pivot, sprite.position.standard);
        om._Sprites_Depth(_Sprite.depth.objects_Back);
        om.Direction_Init(Direction);
        State_Idle();
    }
    /// <summary>
    /// om.Speed_Add_Zero runs before State_Update because the walk state adds its movement into
    /// speed.add each frame. A carried object skips state and physics and only animates.
    /// </summary>
    public void _Update() {
        if (om.Term_Update()) {
            if (om.Term_Is_Display()) {
                om.Speed_Add_Zero();

                State_Update();
                Physics();

                om.Position_Save();
            }
            else {
                om.Display_Outside_Check_Remove();
            }
        }
        else if (om.Term_Carry()) {
            State_Carry_Update();
        }
    }

    // ------------------------


    void Init_State() {
        // Each main state id is filled from the shared counter statei through Order, starting at
        // the manager's standard id, so reordering these calls changes the ids.
        int statei = mag.objects.__state._id.standard;

        Order(ref statei, ref states.id.idle);
        Order(ref statei, ref states.id.walk);
        Order(ref statei, ref states.id.swim);
        Order(ref statei, ref states.id.fly);
    }
    /// <summary>
    /// om.state is matched against the ids from Init_State; at most one branch runs per frame.
    /// </summary>
    void State_Update() {
        if (om.state == states.id.idle) {
            State_Idle_Update();
        }
        else if (om.state == states.id.walk) {
            State_Walk_Update();
        }
        else if (om.state == states.id.swim) {
            State_Swim_Update();
        }
        else if (om.state == states.id.fly) {
            State_Fly_Update();
        }
    }
    void State_Set(int State) {
        Set(ref om.state, State);
    }
    void State_Wall() {
        // Random.Range with ints excludes the upper bound, so there are four equal outcomes: idle,
        // reverse and walk, reverse and fly forward, or fly forward keeping the direction.
        int rand = Random.Range(0, 4);
        if (rand == 0) {
            State_Idle();
        }
        else if (rand == 1) {
            om.Direction_Change();
            State_Walk();
        }
        else if (rand == 2) {
            om.Direction_Change();
            State_Fly(states.fly.states.forward);
        }
        else if (rand == 3) {
            State_Fly(states.fly.states.forward);
        }
    }
    void State_Idle() {
        State_Set(states.id.idle);

        _Sprite_Set(str_Idle, states.idle.sprite.step, states.idle.sprite.interval);
        om.Timer_Random(ref timer, ref time, states.idle.times.min, states.idle.times.max);
    }
    void State_Idle_Update() {
        _Sprite_Loop();

        // When the idle countdown ends, the object always starts walking in a random direction.
        if (Term_Timer(ref timer, time, true)) {
            State_Walk(true);
        }
    }
    void State_Walk(bool Is_Direction = false) {
        State_Set(states.id.walk);

        if (Is_Direction) {
            om.Direction_Random();
        }
        om.Speed_Zero();
        // Horizontal speed is 5 to 30, signed by om.phy.direction; for example, 12 with direction
        // -1 gives -12.
        om.phy.speed.x = Random.Range(states.walk.speeds.min, states.walk.speeds.max) * om.phy.direction;
        _Sprite_Set(str_Walk, states.walk.sprite.step, states.walk.sprite.interval);
        om.Timer_Random(ref timer, ref time, states.walk.times.min, states.walk.times.max);
    }
    void State_Walk_Update() {
        // Each frame adds MyExtension.TiMe of the rolled speed.x into speed.add.x.
        om.phy.speed.add.x += MyExtension.TiMe(om.phy.speed.x);

        _Sprite_Loop();

        if (Term_Timer(ref timer, time, true)) {
            // Equal chance of idling, or of walking again in a new random direction with a new
            // speed and duration.
            int rand = Random.Range(0, 2);
            if (rand == 0) {
                State_Idle();
            }
            else if (rand == 1) {
                State_Walk(true);
            }
        }
    }
    void State_Swim(bool Is_Direction = false) {
        State_Set(states.id.swim);

        if (Is_Direction) {
            om.Direction_Random();
        }
        // Swim does not call Speed_Zero; x is 0 to 20 signed by direction, and y is 40 to 60
        // unsigned.
        om.phy.speed.x = Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
        om.phy.speed.y = Random.Range(states.swim.speeds.y.min, states.swim.speeds.y.max);
        _Sprite_Set(str_Swim, states.swim.sprite.step, states.swim.sprite.interval);
        om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max);
    }
    void State_Swim_Update() {
        om.Speed_Add_Timer();

        _Sprite_Loop();

        // Swimming never ends on the timer; the timeout only re-rolls direction, horizontal speed
        // and duration. Leaving the water is handled in Physics_State_Renew.
        if (Term_Timer(ref timer, time, true)) {
            om.Direction_Random();
            om.phy.speed.x = Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
            time = Random.Range(states.swim.times.min, states.swim.times.max);
        }
    }
    void Init_State_Fly() {
        // Fly sub-state ids count from 0, independently of the main state ids.
        int statei = 0;

        Order(ref statei, ref states.fly.states.fall);
        Order(ref statei, ref states.fly.states.forward);
        Order(ref statei, ref states.fly.states._throw);
    }
    void State_Fly(int State, bool Is_Direction = false) {
        State_Set(states.id.fly);

        if (Is_Direction) {
            om.Direction_Random();
        }
        states.fly.state = State;

        // The _throw sub-state matches neither branch, so speeds already set are kept and
        // State_Throw scales them afterwards.
        if (states.fly.state == states.fly.states.fall) {
            om.phy.speed.x = Random.Range(states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction;
            Set(ref om.phy.speed.y, 0f);
        }
        else if (states.fly.state == states.fly.states.forward) {
            om.phy.speed.x = Random.Range(states.fly.speeds.forward.x.min, states.fly.speeds.forward.x.max) * om.phy.direction;
            om.phy.speed.y = Random.Range(states.fly.speeds.forward.y.min, states.fly.speeds.forward.y.max);
        }

        // Flying reuses the idle frame name and step count, but at the fly interval of 0.075.
        _Sprite_Set(str_Idle, states.idle.sprite.step, states.fly.sprite.interval);
    }
    /// <summary>
    /// Flight ends only through Physics_State_Renew, on landing outside liquid or on contact with
    /// liquid.
    /// </summary>
    void State_Fly_Update() {
        om.Speed_Add_Timer();
        _Sprite_Loop();
    }
    void State_Fly_Grounded() {
        // Landing picks idle or walk with equal chance; walk keeps the current direction because
        // Is_Direction is false.
        int rand = Random.Range(0, 2);
        if (rand == 0) {
            State_Idle();
        }
        else if (rand == 1) {
            State_Walk();
        }
    }
    /// <summary>
    /// Does not change om.state; while carried, _Update reaches State_Carry_Update through
    /// om.Term_Carry, and that path only animates.
    /// </summary>
    public void State_Carry() {
        PosSetY(om.pivot, sprite.position.carry);
        _Sprite_Set(str_Idle, states.idle.sprite.step, states.fly.sprite.interval);
    }
    void State_Carry_Update() {
        _Sprite_Loop();
    }
    public void State_Pick_Down() {
        PosSetY(om.pivot, sprite.position.standard);
        State_Idle();
    }
    public void State_Throw() {
        PosSetY(om.pivot, sprite.position.standard);
        State_Fly(states.fly.states._throw);
        // Horizontal speed is scaled after entering the _throw sub-state, so a speed.x of 40
        // becomes 10 while the vertical speed is left unchanged.
        om.phy.speed.x *= states._throw.speed_Down_Rate;
    }

    // ------------------------
    
    void Init_Physics() {
        // The body is created with Vector2.zero, width 5 and height 7; the pivot type is looked up
        // from _Objects by om.kind_Id.
        mag.physics._New(ref om.phy,
            Vector2.zero, size.width, size.height,
            _Objects.objects[om.kind_Id].position_Pivot_Type
        );
    }
    void Physics() {
        // Physics_Prev and gravity run every frame, while the liquid, speed limit, slope, check
        // and state steps run only when om.Term_Physics passes.
        om.Physics_Prev();

        if (om.Term_Physics()) {
            om.Physics_Prev_Liquid();
            mag.physics.Liquid_Speed_Offset(ref om.phy);
            om.Physics_Speed_Limit();
            Physics_Slope();
            om.Physics_Check();
            Physics_After();
            Physics_State_Renew();
        }

        Physics_Update();
    }
    void Physics_Slope() {
        // Slope handling applies only while walking.
        if (om.state == states.id.walk) {
            mag.physics.Slope(ref om.phy, true);
        }
    }
    void Physics_After() {
        om.Term__Speed_Y__Heading(speeds.fall);
    }
    void Physics_State_Renew() {
        om.Term_Effect_Liquid_In();
        om.Term_Effect_Liquid_Out();

        // Transitions are checked in priority order, and each one returns, so at most one state
        // change happens per frame: entering or leaving liquid first, then losing ground while
        // idle or walking, then landing from flight, then a walker meeting a horizontal border.
        if (om.Term_Contact_Interact_Liquid()) {
            if (om.state != states.id.swim) {
                State_Swim();
                return;
            }
        }
        else {
            if (om.state == states.id.swim) {
                // Leaving the water always starts a forward flight in a random direction.
                State_Fly(states.fly.states.forward, true);
                return;
            }
        }

        if (om.state == states.id.idle ||
            om.state == states.id.walk
        ) {
            if (om.phy.contact.bottom == false) {
                State_Fly(states.fly.states.fall);
                return;
            }
        }
        if (om.state == states.id.fly &&
            !om.Term_Contact_Interact_Liquid() &&
            om.phy.contact.bottom
        ) {
            State_Fly_Grounded();
            return;
        }
        if (om.state == states.id.walk &&
            mag.physics.Term_Movement_Border_Horizontal(om.phy)
        ) {
            State_Wall();
            return;
        }
    }
    void Physics_Update() {
        Gravity();
    }
    void Gravity() {
        // No gravity is applied while standing or touching liquid; otherwise Gravity_Run receives
        // gravity 100 and limit -100.
        if (om.phy.contact.bottom == false &&
            !mag.physics.Term_Contact_Liquid(om.phy)
        ) {
            mag.physics.Gravity_Run(ref om.phy, speeds.gravity, speeds.fall_limit);
        }
    }

    // ------------------------


    void _Sprite_Set(string Sprite_Name, int Step, float Interval) {
        // The full sprite name is the fixed prefix plus the state suffix; frames range from 1 to
        // Step, which is 2 for every state here.
        MyBehaviour.Sprite_Set(
            ref om.sprites[0],
            ref om.sprite_Names[0],
            sprite_Name + Sprite_Name,
            ref sprite.step_Min,
            1,
            ref sprite.step_Max,
            Step,
            ref sprite.step,
            ref sprite.timer,
            ref sprite.time,
            Interval
        );
    }
    void _Sprite_Name_Set(string Sprite_Name) {
        // Writes the prefixed name into slot 0 and leaves the sprite cursor fields untouched.
        om.sprite_Names[0] = sprite_Name + Sprite_Name;
    }
    void _Sprite_Refresh(int Step = 0) {
        MyBehaviour.Sprite_Refresh(
            ref om.sprites[0],
            om.sprite_Names[0],

            Step
        );
    }
    void _Sprite_Loop() {
        // Called once per frame by every state update and by the carry update, with the cursor
        // fields passed by ref.
        MyBehaviour.Sprite_Loop(
            ref sprite.timer,
            sprite.time,
            ref sprite.step,
            sprite.step_Min,
            sprite.step_Max,
            ref om.sprites[0],
            om.sprite_Names[0]
        );
    }
}
