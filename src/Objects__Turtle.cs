/*
 * Drives one turtle object: it picks its sprites and colours, runs a timer-driven state machine,
 * and settles its movement through the shared physics each frame. Init must run first, because it
 * takes the manager from om, numbers the state ids and builds the physics body before any state is
 * entered. After that, _Update runs the current state's update, then Physics, which can force a
 * new state when the turtle touches ground, walls or water. The fields step, timer and time are
 * shared by every state, so each state's entry method sets them again. The sprite steppers and the
 * body-orientation flags are shared the same way.
 */
using UnityEngine;


public class Objects__Turtle : MyBehaviour {
  /// <summary>
  /// Holds all tuning values and per-state working data, grouped by state. The readonly fields are
  /// fixed ranges and intervals; the plain fields are rewritten as the turtle moves between states.
  /// </summary>
  [System.Serializable]
  public class States {
    /// <summary>
    /// State ids are filled in by Init_State from the manager's standard start value. They are
    /// compared against om.state, so they must stay distinct from each other.
    /// </summary>
    public Id id = new Id();
    [System.Serializable] public class Id {
      public int idle;
      public int perk;
      public int observe;
      public int walk;
      public int shrink;
      public int stretch;
      public int probe;
      public int shell;
      public int spin;
      public int tumble;
      public int flounder;
      public int turn_Over;
      public int swim;
      public int dive;
      public int air;
      public int grounded;
    }

    public Body body = new Body();
    [System.Serializable] public class Body {
      /// <summary>
      /// positive is the upright flag: State_Body_Refresh scales the pivot Y by 1 when it is true
      /// and by -1 when it is false, so false draws the turtle upside down.
      /// </summary>
      public bool positive;
      /// <summary>
      /// grounded is read and written only around the shell state. The shell timer does not count
      /// down until this is true or the turtle touches liquid.
      /// </summary>
      public bool grounded; }

    public Grounded grounded = new Grounded();
    [System.Serializable] public class Grounded {
      public readonly float time = 0.5f; }

    public Idle idle = new Idle();
    [System.Serializable] public class Idle {
      public Times times = new Times();
      [System.Serializable] public class Times {
        public readonly float min = 1f;
        public readonly float max = 5f; } }

    public Perk perk = new Perk();
    [System.Serializable] public class Perk {
      /// <summary>
      /// state holds one of the two Perk sub-state values below. Perk_Update uses it to decide
      /// whether Observe is one of the possible next states.
      /// </summary>
      public int state;
      public States states = new States();
      [System.Serializable] public class States {
        public int start;
        public int end; }
      public Times times = new Times();
      [System.Serializable] public class Times {
        public readonly float min = 0.5f;
        public readonly float max = 5f; } }

    public Observe observe = new Observe();
    [System.Serializable] public class Observe {
      public Times times = new Times();
      [System.Serializable] public class Times {
        public readonly float min = 0.5f;
        public readonly float max = 5f; } }

    public Walk walk = new Walk();
    [System.Serializable] public class Walk {
      /// <summary>
      /// is_Wall is set by Physics_State_Renew when a walk hits a horizontal border. The turn
      /// happens at the next move step in State_Walk_Update, not at once.
      /// </summary>
      public bool is_Wall;
      /// <summary>
      /// number is the count of pauses left in this walk. It is drawn from numbers with max + 1,
      /// because the integer Random.Range excludes its upper bound, so a walk has 2 to 6 pauses.
      /// </summary>
      public int number;
      public float speed;
      public Numbers numbers = new Numbers();
      [System.Serializable] public class Numbers {
        public readonly int min = 2;
        public readonly int max = 6; }
      public Speeds speeds = new Speeds();
      [System.Serializable] public class Speeds {
        public readonly float min = 5f;
        public readonly float max = 10f;
        /// <summary>
        /// At each pause step the horizontal speed is multiplied by this ratio. For example, a walk
        /// speed of 8 drops to 4 during the pause and goes back to 8 on the next move step.
        /// </summary>
        public readonly float stay_Ratio = 0.5f; }
      public Sprite sprite = new Sprite();
      [System.Serializable] public class Sprite {
        /// <summary>
        /// Walk animation frames 1 to 6. Frames 1 and 4 are pauses that hold for stay (0.3 s);
        /// frames 2 and 5 are moves that hold for move (0.15 s).
        /// </summary>
        public readonly int step = 6;
        public Interval interval = new Interval();
        [System.Serializable] public class Interval {
          public readonly float move = 0.15f;
          public readonly float stay = 0.3f; } } }

    public Shrink shrink = new Shrink();
    [System.Serializable] public class Shrink {
      public Sprite sprite = new Sprite();
      [System.Serializable] public class Sprite {
        /// <summary>
        /// This interval is also reused as the step time for Stretch and Stretch_From_Probe.
        /// </summary>
        public readonly float interval = 0.1f; } }

    public Probe probe = new Probe();
    [System.Serializable] public class Probe {
      public Times times = new Times();
      [System.Serializable] public class Times {
        public readonly float min = 1f;
        public readonly float max = 5f; } }

    public Shell shell = new Shell();
    [System.Serializable] public class Shell {
      public int state;
      /// <summary>
      /// These values are assigned by Init_State_Shell. Normal picks the 3–5 s timer range below
      /// and panic the 5–10 s range.
      /// </summary>
      public States states = new States();
      [System.Serializable] public class States {
        public int normal;
        public int panic; }
      public Times times = new Times();
      [System.Serializable] public class Times {
        public Normal normal = new Normal();
        [System.Serializable] public class Normal {
          public readonly float min = 3f;
          public readonly float max = 5f; }
        public Panic panic = new Panic();
        [System.Serializable] public class Panic {
          public readonly float min = 5f;
          public readonly float max = 10f; } } }

    public Spin spin = new Spin();
    [System.Serializable] public class Spin {
      public Sprite sprite = new Sprite();
      [System.Serializable] public class Sprite {
        /// <summary>
        /// Two frames at 0.075 s each. State_Tumble also borrows this interval.
        /// </summary>
        public readonly int step = 2;
        public readonly float interval = 0.075f; } }

    public Tumble tumble = new Tumble();
    [System.Serializable] public class Tumble {
      public Speeds speeds = new Speeds();
      [System.Serializable] public class Speeds {
        public X x = new X();
        [System.Serializable] public class X {
          /// <summary>
          /// On entering Tumble the horizontal speed is halved, and a fresh upward speed of 30 to
          /// 60 is rolled.
          /// </summary>
          public readonly float ratio = 0.5f; }
        public Y y = new Y();
        [System.Serializable] public class Y {
          public readonly float min = 30;
          public readonly float max = 60; } }
      public Times times = new Times();
      [System.Serializable] public class Times {
        public readonly float min = 1;
        public readonly float max = 3; }

      public Sprite sprite = new Sprite();
      [System.Serializable] public class Sprite {
        public readonly int step = 4;
        public readonly float interval = 0.1f;
        /// <summary>
        /// steps is the runtime pose table read by State_Tumble_Sprite_Refresh, indexed by
        /// sprite.step - 1. Its length of 4 matches the tumble sprite step count of 4.
        /// </summary>
        public Steps[] steps = new Steps[4];
        [System.Serializable] public class Steps {
          public float position_X;
          public float position_Y;
          public float angle; }
        /// <summary>
        /// These are the four tumble poses that Init_State_Tumble copies into steps before dropping
        /// this object. The pivot traces a circle of radius 0.5 around (0, 6.5): (-0.5, 6.5) at
        /// 90°, (0, 7) at 0°, (0.5, 6.5) at 270°, and (0, 6) at 180°.
        /// </summary>
        public _Steps _steps = new _Steps();
        [System.Serializable] public class _Steps {
          public __1 _1 = new __1();
          [System.Serializable] public class __1 {
            public readonly float position_X = -0.5f;
            public readonly float position_Y = 6.5f;
            public readonly float angle = 90f; }
          public __2 _2 = new __2();
          [System.Serializable] public class __2 {
            public readonly float position_X = 0;
            public readonly float position_Y = 7f;
            public readonly float angle = 0; }
          public __3 _3 = new __3();
          [System.Serializable] public class __3 {
            public readonly float position_X = 0.5f;
            public readonly float position_Y = 6.5f;
            public readonly float angle = 270f; }
          public __4 _4 = new __4();
          [System.Serializable] public class __4 {
            public readonly float position_X = 0;
            public readonly float position_Y = 6f;
            public readonly float angle = 180f; } } }  }

    public Flounder flounder = new Flounder();
    [System.Serializable] public class Flounder {
      /// <summary>
      /// number counts the leg kicks left. It is rolled with max + 1, so an upside-down turtle
      /// kicks 2 or 3 times before it waits to turn over.
      /// </summary>
      public int number;
      public Times times = new Times();
      [System.Serializable] public class Times {
        public readonly float min = 0.5f;
        public readonly float max = 3f; }
      public Numbers numbers = new Numbers();
      [System.Serializable] public class Numbers {
        public readonly int min = 2;
        public readonly int max = 3; }
      public Sprite sprite = new Sprite();
      [System.Serializable] public class Sprite {
        /// <summary>
        /// position is the pivot Y used while floundering. State_Body_Refresh later sets it back to
        /// sprite.position.standard.
        /// </summary>
        public readonly int position = 6;
        public readonly float interval = 0.1f; } }

    public Turn_Over turn_Over = new Turn_Over();
    [System.Serializable] public class Turn_Over  {
      public Times times = new Times();
      [System.Serializable] public class Times {
        /// <summary>
        /// ready is how long the flounder pose holds before the flip. grounded is how long the
        /// landing pose holds before Idle.
        /// </summary>
        public readonly float ready = 1f;
        public readonly float grounded = 0.5f; }
      public Sprite sprite = new Sprite();
      [System.Serializable] public class Sprite {
        public readonly float interval = 0.1f; } }

    public Swim swim = new Swim();
    [System.Serializable] public class Swim {
      public Speed speed = new Speed();
      [System.Serializable] public class Speed {
        /// <summary>
        /// target is the speed that Swim and Dive steer toward. accelerate holds the gap between
        /// target and current speed, measured when the state was entered, and is handed to
        /// Speed_Accelerate every frame.
        /// </summary>
        public Target target = new Target();
        [System.Serializable] public class Target {
          public float x;
          public float y; }
        public Accelerate accelerate = new Accelerate();
        [System.Serializable] public class Accelerate {
          public float x;
          public float y; }
        /// <summary>
        /// Maximum swim speeds. Dive rolls its horizontal target anywhere between the opposite of x
        /// and x.
        /// </summary>
        public readonly float x =  30f;
        public readonly float x_Swim_Min_Ratio = 0.5f;
        public readonly float y =  20f;
        public readonly float y_Ratio_By_Margin = 2;
        /// <summary>
        /// When the turtle enters water in any state other than swim or dive, its horizontal speed
        /// is multiplied by this. For example, a spin at 40 drops to 10.
        /// </summary>
        public readonly float in_Water_Rate = 0.25f; }
      public Times times = new Times();
      [System.Serializable] public class Times {
        public readonly float min = 2f;
        public readonly float max = 8f; }
      public Sprite sprite = new Sprite();
      [System.Serializable] public class Sprite {
        /// <summary>
        /// This is the stroke animation's own counter and timer. They are separate from the shared
        /// sprite stepper so the rest between bursts can run while the frame stepper waits.
        /// </summary>
        public int number;
        public float timer;
        public float time;
        /// <summary>
        /// Ten swim frames. Frames 1 and 6 hold for stay and each counts as one finished stroke;
        /// every other frame holds for action.
        /// </summary>
        public int step = 10;
        public Interval interval = new Interval();
        [System.Serializable] public class Interval {
          public readonly float action = 0.15f;
          public readonly float stay = 0.75f; }
        public Numbers numbers = new Numbers();
        [System.Serializable] public class Numbers {
          public readonly int min = 1;
          public readonly int max = 5; }
        public Times times = new Times();
        [System.Serializable] public class Times {
          public readonly float min = 2f;
          public readonly float max = 5f; } }
      public Effect effect = new Effect();
      [System.Serializable] public class Effect {
        public bool is_Active;
        /// <summary>
        /// Offset from the turtle at which Dive spawns bubble effects. It is passed to
        /// Position_Offset with 1, 1.
        /// </summary>
        public readonly Vector2 position = new Vector2(13.5f, 3);
        public Interval interval = new Interval();
        [System.Serializable] public class Interval {
          public readonly float min = 2;
          public readonly float max = 3; } } }

    public _Throw _throw = new _Throw();
    [System.Serializable] public class _Throw {
      /// <summary>
      /// When the turtle is thrown, its horizontal speed is multiplied by this. For example, 80
      /// becomes 20.
      /// </summary>
      public readonly float speed_Down_Rate = 0.25f; }
    }
  public States states = new States();


  [System.Serializable]
  public class Sprite {
    /// <summary>
    /// Frame stepper shared by Walk, Spin, Tumble, Swim and Flounder. _Sprite_Set fills in step_Min
    /// as 1 and step_Max as the state's frame count, and the loop term cycles step between them on
    /// timer.
    /// </summary>
    public int step;
    public int step_Min;
    public int step_Max;
    public float timer;
    public float time;

    public Position position = new Position();
    [System.Serializable] public class Position {
      /// <summary>
      /// standard is the pivot Y that State_Body_Refresh and Init_Sprite restore.
      /// </summary>
      public readonly int standard = 5;
      public readonly int carry = 5; } }
  public Sprite sprite = new Sprite();
  /// <summary>
  /// Prefix of every part's sprite name. Init_Sprite appends one part suffix per slot to it.
  /// </summary>
  private readonly string sprite_Name = "Objects_Turtle";


  [System.Serializable]
  public class _Effect {
    /// <summary>
    /// Countdown for bubble spawns during Dive. Effect_Time sets it again whenever Dive switches
    /// the effect on.
    /// </summary>
    public float timer;
    public float time; }
  public _Effect _effect = new _Effect();


  [System.Serializable]
  public class _Physics {
    public Size size = new Size();
    [System.Serializable] public class Size {
      public readonly float width = 12f;
      public readonly float height = 10f; }
    public Speed speed = new Speed();
    [System.Serializable] public class Speed {
      public readonly float heading;
      public readonly float fall;
      /// <summary>
      /// Base ground friction for a spinning shell. It is halved when the turtle is upside down and
      /// doubled while tumbling, so the values are 100, 50 and 200.
      /// </summary>
      public readonly float friction = 100f;
      public readonly float friction_Ratio_By_Reverse = 0.5f;
      public readonly float friction_Ratio_By_Tumble = 2f;
      public readonly float fall_limit = -300f;
      /// <summary>
      /// Downward pull applied while airborne and out of liquid. The fall speed is clamped at -300.
      /// </summary>
      public readonly float gravity = 300f; } }
  public _Physics _physics = new _Physics();

  /// <summary>
  /// Taken from om during Init. Every state and physics call reaches the shared managers through
  /// it.
  /// </summary>
  public Manager mag;
  public Objects__Main om;

  /// <summary>
  /// General step counter and timer shared by all states. Each state entry sets them again, so a
  /// state must not expect values left by the previous one.
  /// </summary>
  [System.NonSerialized] public int step;
  [System.NonSerialized] public float timer;
  [System.NonSerialized] public float time;

  /// <summary>
  /// Per-part base names (prefix plus part), built once in Init_Sprite. _Sprite_Name_Set copies
  /// them into om.sprite_Names before it appends a state suffix.
  /// </summary>
  string[] sprite_Names;
  /*----------------------------------------------------------
  　Init
  ----------------------------------------------------------*/
  public void Init(int Direction) {
    // This must come first, because Init_State and Init_Physics read mag.
    mag = om.mag;

    Init_State();
    Init_State_Perk();
    Init_State_Shell();
    // The tumble pose table must be filled before any state can reach Tumble.
    Init_State_Tumble();

    Init_Physics();

    Init_Sprite();

    om.Direction_Init(Direction);


    // The effect Y offset is taken from the 10-unit body height through Half.
    Set(ref om._effect.position_Y_Offset, _physics.size.height.Half());

    // Every turtle starts idle, upright and with the swim effect off, since State_Idle goes
    // through State_Set.
    State_Idle();

  }//Init

  /// <summary>
  /// Sets up the six sprite slots: 0 back of body, 1 shell bottom, 2 shell top back, 3 shell top
  /// front, 4 front of body, 5 eyes. It then colours them from the turtle's kind id.
  /// </summary>
  void Init_Sprite() {
    PosSetY(om.pivot, sprite.position.standard);
    Actives(om.objs);
    PosSetsX(om.objs, 0.5f);

    // The array is sized from om's slot count, and every entry starts as the prefix. Only the
    // first six get a part suffix, so the order of the String_Add calls below fixes the slot
    // meanings.
    sprite_Names = new string[om.sprite_Names.Length];
    Sets(ref sprite_Names, sprite_Name);

    int na = 0;

    String_Add(ref sprite_Names[na], str_Body + str_Back);
    na++;
    String_Add(ref sprite_Names[na], str_Shell + str_Bottom);
    na++;
    String_Add(ref sprite_Names[na], str_Shell + str_Top + str_Back);
    na++;
    String_Add(ref sprite_Names[na], str_Shell + str_Top + str_Front);
    na++;
    String_Add(ref sprite_Names[na], str_Body + str_Front);
    na++;
    String_Add(ref sprite_Names[na], str_Eyes);
    na++;

    // nb is the kind id that every colour term below tests. Each chain is if/else, so the first
    // matching term wins and a kind that matches none keeps the sprite's existing colour.
    int nb = om.kind_Id;


    //Body
    Color nc = _Palette.white;

    // If no body term matches, nc stays white. It is still applied to both body slots.
    if (Term_Color_Body_Green_A(nb)) Set(ref nc, _Palette._green.a._3);
    else if (Term_Color_Body_Brown_A(nb)) Set(ref nc, _Palette._brown.a._1);
    else if (Term_Color_Body_Skin(nb)) Set(ref nc, _Palette.skin);
    else if (Term_Color_Body_Grey(nb)) Set(ref nc, _Palette._grey._30);

    // The body colour goes on both slot 0 (back) and slot 4 (front), so the two halves always
    // match.
    om._Sprite_Color(nc, 0);
    om._Sprite_Color(nc, 4);


    //Shell
    int nd = 1;//line

    //Shell Bottom
    if (Term_Color_Shell_Bottom_Brown_B(nb)) om._Sprite_Color(_Palette._brown.b._2, nd);
    else if (Term_Color_Shell_Bottom_Brown_A(nb)) om._Sprite_Color(_Palette._brown.a._2, nd);
    else if (Term_Color_Shell_Bottom_Grey(nb)) om._Sprite_Color(_Palette._grey._60, nd);

    //Shell Top
    Set(ref nd, 2);//Line

    // The shell top gets two colours on slot 2. The first argument is the darker shade of each
    // pair, for example brown B 4 with brown B 3.
    if (Term_Color_Shell_Top_Brown_B(nb)) om._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._3, nd);
    else if (Term_Color_Shell_Top_Brown_A(nb)) om._Sprite_Color(_Palette._brown.a._4, _Palette._brown.a._3, nd);
    else if (Term_Color_Shell_Top_Green_B(nb)) om._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3, nd);
    else if (Term_Color_Shell_Top_Red(nb)) om._Sprite_Color(_Palette._red._3, _Palette._red._2, nd);
    else if (Term_Color_Shell_Top_Orange(nb)) om._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2, nd);
    else if (Term_Color_Shell_Top_Yellow(nb)) om._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3, nd);
    else if (Term_Color_Shell_Top_Blue(nb)) om._Sprite_Color(_Palette._blue.a._4, _Palette._blue.a._3, nd);
    else if (Term_Color_Shell_Top_Purple(nb)) om._Sprite_Color(_Palette._purple.b._3, _Palette._purple.b._2, nd);
    else if (Term_Color_Shell_Top_Pink(nb)) om._Sprite_Color(_Palette._pink.a._3, _Palette._pink.a._2, nd);
    else if (Term_Color_Shell_Top_Grey(nb)) om._Sprite_Color(_Palette._grey._75, _Palette._grey._60, nd);

    //Eyes
    om._Sprite_Color(_Palette.black, 5);

    // All six slots are placed on the back objects depth layer.
    om._Sprites_Depth(_Sprite.depth.objects_Back);

  }//Init_Sprite

  /// <summary>
  /// Runs once per frame when om allows updates. Off-screen turtles skip all logic and are only
  /// checked for removal.
  /// </summary>
  public void _Update() {
    if (om.Term_Update()) {
      if (om.Term_Is_Display(false)) {
        // The per-frame movement accumulator is cleared before the state adds to it. Physics then
        // applies it, and the position is saved afterward.
        om.Speed_Add_Zero();
        State_Update();
        Physics();
        om.Position_Save(false);
      } else om.Display_Outside_Check_Remove();
    }
  }//_Update

  /*----------------------------------------------------------
  　Init State
  ----------------------------------------------------------*/
  void Init_State() {
    // The ids are handed out from the running counter n, which starts at the manager's standard
    // value, in the order listed. Ids later compared as numbers keep this order.
    int n = mag.objects.__state._id.standard;
    
    Order(ref n, ref states.id.idle);
    Order(ref n, ref states.id.perk);
    Order(ref n, ref states.id.observe);
    Order(ref n, ref states.id.walk);
    Order(ref n, ref states.id.shrink);
    Order(ref n, ref states.id.stretch);
    Order(ref n, ref states.id.probe);
    Order(ref n, ref states.id.shell);
    Order(ref n, ref states.id.spin);
    Order(ref n, ref states.id.tumble);
    Order(ref n, ref states.id.flounder);
    Order(ref n, ref states.id.turn_Over);
    Order(ref n, ref states.id.swim);
    Order(ref n, ref states.id.dive);
    Order(ref n, ref states.id.air);
    Order(ref n, ref states.id.grounded);

  }//Init_State

  /*----------------------------------------------------------
  　State
  ----------------------------------------------------------*/
  void State_Update() {
    // om.state matches at most one id, so exactly one update runs each frame. An unknown value
    // runs none.
    if (om.state == states.id.idle) State_Idle_Update();

    else if (om.state == states.id.perk) State_Perk_Update();
    else if (om.state == states.id.observe) State_Observe_Update();
    else if (om.state == states.id.walk) State_Walk_Update();
    else if (om.state == states.id.shrink) State_Shrink_Update();
    else if (om.state == states.id.stretch) State_Stretch_Update();
    else if (om.state == states.id.probe) State_Probe_Update();
    else if (om.state == states.id.shell) State_Shell_Update();
    else if (om.state == states.id.spin) State_Spin_Update();
    else if (om.state == states.id.tumble) State_Tumble_Update();
    else if (om.state == states.id.flounder) State_Flounder_Update();

    else if (om.state == states.id.turn_Over) State_Turn_Over_Update();
    else if (om.state == states.id.swim) State_Swim_Update();
    else if (om.state == states.id.dive) State_Dive_Update();

    else if (om.state == states.id.air) State_Air_Update();
    else if (om.state == states.id.grounded) State_Grounded_Update();

  }//State_Update

  /// <summary>
  /// Full state entry: it resets the body to upright and switches the swim bubbles off. Shell,
  /// Spin, Tumble, Flounder and Turn_Over set om.state directly instead, to keep an upside-down
  /// body.
  /// </summary>
  void State_Set(int State) {
    Set(ref om.state, State);
    State_Body_Set(true);
    Active(ref states.swim.effect.is_Active, false);

  }//State_Set

  /// <summary>
  /// This sets the upright flag and then puts the pivot back to its rest pose.
  /// </summary>
  void State_Body_Set(bool Enable) {
    Active(ref states.body.positive, Enable);
    State_Body_Refresh();
  }//State_Body_Set

  /// <summary>
  /// Puts the pivot at x 0, standard y and angle 0. It flips only the Y scale by the upright flag,
  /// so it undoes the poses set by Tumble and Flounder.
  /// </summary>
  void State_Body_Refresh() {
    PosSetX(om.pivot, 0);
    PosSetY(om.pivot, sprite.position.standard);
    AngleSet(om.pivot, 0);
    if (states.body.positive) ScaleSetY(om.pivot, 1f);
    else ScaleSetY(om.pivot, -1f);
  }//State_Body_Refresh

  /// <summary>
  /// Random.Range(0, 2) returns 0 or 1, so the body is flipped half the time.
  /// </summary>
  void State_Body_Random() {
    int n = UnityEngine.Random.Range(0, 2);
    if (n == 0) Switch(ref states.body.positive);
  }//State_Body_Random

  /*----------------------------------------------------------
  　状態
  ----------------------------------------------------------*/
  void State_Idle() {
    // Idle uses the walk sprite set with the front body on frame 1, which is the standing pose.
    State_Set(states.id.idle);

    _Sprite_Name_Set(str_Walk);
    State_Walk_Sprite_Refresh(1);

    // The idle time is rolled between 1 and 5 seconds.
    om.Timer_Random(ref timer, ref time, states.idle.times.min, states.idle.times.max, 0);

  }//State_Idle

  void State_Idle_Update() {
    if (Term_Timer(ref timer, time)) {
      // n is 0 to 3: a roll of 0 or 1 starts a walk in a random direction (half), 2 starts Perk (a
      // quarter), and 3 retracts into the shell (a quarter).
      int n = UnityEngine.Random.Range(0, 4);
      if (n <= 1) State_Walk(true);
      else if (n <= 2) State_Perk(states.perk.states.start);
      else State_Shrink();
    }
  }//State_Idle_Update

  /*----------------------------------------------------------
  　状態 Perk
  ----------------------------------------------------------*/
  void Init_State_Perk() {
    // Perk sub-states are numbered from 0, independently of the main ids.
    int n = 0;
    Order(ref n, ref states.perk.states.start);
    Order(ref n, ref states.perk.states.end);
  }//Init_State_Perk

  /// <summary>
  /// State is either the start or the end sub-state. Only start can go on to Observe.
  /// </summary>
  void State_Perk(int State) {
    State_Set(states.id.perk);
    Set(ref states.perk.state, State);

    _Sprite_Name_Set(str_Perk);
    _Sprites_Refresh(0);

    om.Timer_Random(ref timer, ref time, states.perk.times.min, states.perk.times.max, 0);

  }//State_Perk

  void State_Perk_Update() {
    if (Term_Timer(ref timer, time)) {
      // After start, Range(0, 3) gives a one-in-three chance each of Idle, a random-direction
      // walk, or Observe. After end, Idle and Walk each get half.
      if (states.perk.state == states.perk.states.start) {
        int n = UnityEngine.Random.Range(0, 3);
        if (n == 0) State_Idle();
        else if (n == 1) State_Walk(true);
        else State_Observe();
      }
      else {
        int n = UnityEngine.Random.Range(0, 2);
        if (n == 0) State_Idle();
        else State_Walk(true);
      }
    }
  }//State_Perk_Update

  /*----------------------------------------------------------
  　状態 Observe
  ----------------------------------------------------------*/
  void State_Observe() {
    State_Set(states.id.observe);

    _Sprite_Name_Set(str_Observe);
    _Sprites_Refresh(0);

    om.Timer_Random(ref timer, ref time, states.observe.times.min, states.observe.times.max, 0);

  }//State_Observe

  void State_Observe_Update() {
    // Observe always returns to Perk with the end sub-state, so it cannot repeat straight away.
    if (Term_Timer(ref timer, time)) State_Perk(states.perk.states.end);
  }//State_Observe_Update

  /*----------------------------------------------------------
  　状態 Walk
  ----------------------------------------------------------*/
  void State_Walk(bool Is_Direction = false) {
    // Is_Direction rolls a new facing. Walks started from water or landing keep the current
    // facing.
    State_Set(states.id.walk);

    if (Is_Direction) om.Direction_Random();
    Active(ref states.walk.is_Wall, false);

    // The pause count is 2 to 6. The integer Range excludes its max, hence the + 1.
    states.walk.number = UnityEngine.Random.Range(states.walk.numbers.min, states.walk.numbers.max + 1);
    
    om.Speed_Zero();
    // The float Range gives any speed from 5 to 10. It is stored so each move step can restore it
    // after a pause has halved it.
    states.walk.speed = UnityEngine.Random.Range(states.walk.speeds.min, states.walk.speeds.max);
    om.phy.speed.x = states.walk.speed * om.phy.direction;

    _Sprite_Set(states.walk.sprite.step, states.walk.sprite.interval.move);
    _Sprite_Name_Set(str_Walk);

    // The stepper starts on frame 2, which is a move frame, so the first step travels at full
    // speed.
    Set(ref sprite.step, 2);
    State_Walk_Sprite_Refresh(sprite.step);

  }//State_Walk

  /// <summary>
  /// Only slot 4, the front of the body, animates with Step. The other five slots stay on frame 0.
  /// </summary>
  void State_Walk_Sprite_Refresh(int Step = 1) {
    int n = 0;
    Sprite_Refresh(ref om.sprites[n], om.sprite_Names[n], 0);
    n++;
    Sprite_Refresh(ref om.sprites[n], om.sprite_Names[n], 0);
    n++;
    Sprite_Refresh(ref om.sprites[n], om.sprite_Names[n], 0);
    n++;
    Sprite_Refresh(ref om.sprites[n], om.sprite_Names[n], 0);
    n++;
    Sprite_Refresh(ref om.sprites[n], om.sprite_Names[n], Step);
    n++;
    Sprite_Refresh(ref om.sprites[n], om.sprite_Names[n], 0);
    n++;
  }//State_Walk_Sprite_Refresh

  void State_Walk_Update() {
    // Walking moves by adding this frame's share of speed.x to the movement accumulator, not by
    // physics integration of speed.
    om.phy.speed.add.x += om.phy.speed.x.TiMe();
    // The block below runs only on the frame where the stepper advances, so speed and interval
    // change once per frame change.
    if (Term_Timer_Step_Loop(ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time)) {
      State_Walk_Sprite_Refresh(sprite.step);

      // Pause frames: one stride is used up, the long hold begins, and the speed is halved. Frame
      // 4 also pauses but never ends the walk.
      if (sprite.step == 1 || sprite.step == 4) {
        states.walk.number--;
        sprite.time = states.walk.sprite.interval.stay;
        om.phy.speed.x = om.phy.speed.x * states.walk.speeds.stay_Ratio;

        // The walk ends only on frame 1 with no pauses left. For example, with number 3 the pauses
        // run 4, 1, 4, leaving number 0 on frame 4, and the walk stops at the next frame 1.
        if (states.walk.number <= 0 && sprite.step == 1) State_Idle();
      }
      else if (sprite.step == 2 || sprite.step == 5) {
        sprite.time = states.walk.sprite.interval.move;

        // The wall seen by physics is acted on here, so the turtle turns at the start of a stride
        // rather than in the middle of one.
        if (states.walk.is_Wall) {
          Active(ref states.walk.is_Wall, false);
          om.Direction_Change();
        }
        // This is written after any turn, so the direction's sign is already updated.
        om.phy.speed.x = states.walk.speed * om.phy.direction;
      }
    }
  }//State_Walk_Update

  /*----------------------------------------------------------
  　状態 Shrink
  ----------------------------------------------------------*/
  void State_Shrink() {
    // Shrink shows the retract frame for 0.1 s and then goes into the shell.
    State_Set(states.id.shrink);

    _Sprite_Name_Set(str_Shrink);
    _Sprites_Refresh(0);

    om.Timer_Set(ref timer, ref time, states.shrink.sprite.interval);

  }//State_Shrink

  void State_Shrink_Update() {
    // The shell entered here is normal and grounded, because the turtle retracted while standing.
    if (Term_Timer(ref timer, time)) State_Shell(states.shell.states.normal, true, true);
  }//State_Shrink_Update

  /*----------------------------------------------------------
  　状態 Stretch
  ----------------------------------------------------------*/
  void State_Stretch() {
    // Stretch replays the retract frame in reverse order of meaning: step 1 shows the head out,
    // and step 2 leads to Perk.
    State_Set(states.id.stretch);

    _Sprite_Name_Set(str_Shrink);
    _Sprites_Refresh(0);

    // step starts at 0, so the first timer elapse moves it to 1.
    Zero(ref step);
    om.Timer_Set(ref timer, ref time, states.shrink.sprite.interval);

  }//State_Stretch

  void State_Stretch_Update() {
    // At step 1, half the time it goes straight to Idle; otherwise the standing pose is shown and
    // the next elapse reaches step 2, which starts Perk.
    if (Term_Timer_Step(ref step, ref timer, time)) {
      if (step == 1) {
        int n = UnityEngine.Random.Range(0, 2);

        if (n == 0) State_Idle();
        else {
          _Sprite_Name_Set(str_Walk);
          State_Walk_Sprite_Refresh(1);
        }
      }
      else if (step == 2) State_Perk(states.perk.states.start);
    }
  }//State_Stretch_Update

  /// <summary>
  /// Resumes Stretch already at step 1, with the standing pose shown, so the next elapse goes
  /// straight to Perk. It sets om.state directly, so the body is not reset.
  /// </summary>
  void State_Stretch_From_Probe() {
    Set(ref om.state, states.id.stretch);

    _Sprite_Name_Set(str_Walk);
    State_Walk_Sprite_Refresh(1);

    step = 1;
    time = states.shrink.sprite.interval;
  }//State_Stretch_From_Probe

  /*----------------------------------------------------------
  　状態 Probe
  ----------------------------------------------------------*/
  void State_Probe() {
    // Probe holds the retract pose for 1 to 5 seconds before either going idle or stretching out.
    State_Set(states.id.probe);

    _Sprite_Name_Set(str_Shrink);
    _Sprites_Refresh(0);

    om.Timer_Random(ref timer, ref time, states.probe.times.min, states.probe.times.max, 0);

  }//State_Probe

  void State_Probe_Update() {
    if (Term_Timer(ref timer, time)) {
      // Each branch gets half: Idle, or Stretch from the standing pose.
      int n = UnityEngine.Random.Range(0, 2);
      if (n == 0) State_Idle();
      else State_Stretch_From_Probe();
    }
  }//State_Probe_Update

  /*----------------------------------------------------------
  　状態 Shell
  ----------------------------------------------------------*/
  void Init_State_Shell() {
    // Shell sub-states are numbered from -1, independently of the main ids.
    int n = -1;
    Order(ref n, ref states.shell.states.normal);
    Order(ref n, ref states.shell.states.panic);
  }//Init_State_Shell

  /// <summary>
  /// The two optional flags let callers set the grounded flag, or leave it as it is. Pick_Down
  /// leaves it, and landing after a spin or shrink sets it true.
  /// </summary>
  void State_Shell(int State, bool Is_Set_Grounded = false, bool Enable = false) {
    Set(ref om.state, states.id.shell);
    Active(ref states.swim.effect.is_Active, false);
    Set(ref states.shell.state, State);
    // This refreshes the pivot without changing the upright flag, so a shell entered upside down
    // stays upside down.
    State_Body_Refresh();
    // The grounded flag is written only when the caller asks for it.
    if (Is_Set_Grounded) Active(ref states.body.grounded, Enable);

    _Sprite_Name_Set(str_Shell);
    State_Shell_Sprite_Refresh(1);

    // Normal shells wait 3 to 5 seconds and panic shells 5 to 10 before the turtle peeks out.
    if (states.shell.state == states.shell.states.normal) 

      om.Timer_Random(ref timer, ref time, states.shell.times.normal.min, states.shell.times.normal.max, 0);

    else

      om.Timer_Random(ref timer, ref time, states.shell.times.panic.min, states.shell.times.panic.max, 0);

  }//State_Shell

  /// <summary>
  /// Slots 1 to 4 (shell and front body) take Step. The back of the body and the eyes stay on frame
  /// 0.
  /// </summary>
  void State_Shell_Sprite_Refresh(int Step) {
    Sprite_Refresh(ref om.sprites[0], om.sprite_Names[0], 0);

    Sprite_Refresh(ref om.sprites[1], om.sprite_Names[1], Step);
    Sprite_Refresh(ref om.sprites[2], om.sprite_Names[2], Step);
    Sprite_Refresh(ref om.sprites[3], om.sprite_Names[3], Step);
    Sprite_Refresh(ref om.sprites[4], om.sprite_Names[4], Step);
    Sprite_Refresh(ref om.sprites[5], om.sprite_Names[5], 0);
  }//State_Shell_Sprite_Refresh

  /// <summary>
  /// The shell keeps its momentum, and its timer runs only once it rests on ground or in liquid.
  /// </summary>
  void State_Shell_Update() {
    om.Speed_Add_Timer();
    if (states.body.grounded || mag.physics.Term_Contact_Liquid(om.phy)) {
      if (Term_Timer(ref timer, time)) {
        // When upright, a normal shell stretches out two times in three (n of 0 or 1) and probes
        // otherwise; a panic shell always probes first. When upside down, the turtle flounders.
        if (states.body.positive) {          
          if (states.shell.state == states.shell.states.normal) {
            int n = UnityEngine.Random.Range(0, 3);
            if (n <= 1) State_Stretch();
            else State_Probe();
          } else State_Probe();
        } else State_Flounder();
      }
    }
  }//State_Shell_Update

  /*----------------------------------------------------------
  　状態 Spin
  ----------------------------------------------------------*/
  void State_Spin() {
    // Sets om.state directly so the body's orientation at throw time is kept.
    Set(ref om.state, states.id.spin);
    False(ref states.swim.effect.is_Active);

    _Sprite_Name_Set(str_Shell);
    // Two frames at 0.075 s each, shown on the shell slots.
    _Sprite_Set(states.spin.sprite.step, states.spin.sprite.interval);
    State_Shell_Sprite_Refresh(sprite.step);

  }//State_Spin

  /// <summary>
  /// The spinning shell only coasts. Walls, stopping and friction are handled in
  /// Physics_State_Renew and Physics_Update.
  /// </summary>
  void State_Spin_Update() {
    om.Speed_Add_Timer();
    if (Term_Timer_Step_Loop(ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time)) State_Shell_Sprite_Refresh(sprite.step);
  }//State_Spin_Update

  /*----------------------------------------------------------
  　状態 Tumble
  ----------------------------------------------------------*/
  void Init_State_Tumble() {
    // Fills the pose table from the readonly template. The template is then released, so this must
    // run only once per object.
    for (int n = 0; n < states.tumble.sprite.steps.Length; n++) states.tumble.sprite.steps[n] = new States.Tumble.Sprite.Steps();

    states.tumble.sprite.steps[0].position_X = states.tumble.sprite._steps._1.position_X;
    states.tumble.sprite.steps[0].position_Y = states.tumble.sprite._steps._1.position_Y;
    states.tumble.sprite.steps[0].angle = states.tumble.sprite._steps._1.angle;

    states.tumble.sprite.steps[1].position_X = states.tumble.sprite._steps._2.position_X;
    states.tumble.sprite.steps[1].position_Y = states.tumble.sprite._steps._2.position_Y;
    states.tumble.sprite.steps[1].angle = states.tumble.sprite._steps._2.angle;

    states.tumble.sprite.steps[2].position_X = states.tumble.sprite._steps._3.position_X;
    states.tumble.sprite.steps[2].position_Y = states.tumble.sprite._steps._3.position_Y;
    states.tumble.sprite.steps[2].angle = states.tumble.sprite._steps._3.angle;

    states.tumble.sprite.steps[3].position_X = states.tumble.sprite._steps._4.position_X;
    states.tumble.sprite.steps[3].position_Y = states.tumble.sprite._steps._4.position_Y;
    states.tumble.sprite.steps[3].angle = states.tumble.sprite._steps._4.angle;

    states.tumble.sprite._steps = null;
  }//Init_State_Tumble

  /// <summary>
  /// Entered when a spinning shell hits a wall in mid-air.
  /// </summary>
  void State_Tumble() {
    Set(ref om.state, states.id.tumble);

    // Tumble lands either way up at random, because the later panic shell keeps this flag.
    State_Body_Random();
    Active(ref states.swim.effect.is_Active, false);

    om.phy.speed.x = om.phy.speed.x * states.tumble.speeds.x.ratio;
    om.phy.speed.y = UnityEngine.Random.Range(states.tumble.speeds.y.min, states.tumble.speeds.y.max);

    // The Y scale is forced positive so the rotation poses draw correctly even when the body flag
    // is false.
    ScaleSetY(om.pivot, 1f);

    _Sprite_Name_Set(str_Shell);
    // Four frames, using the spin interval of 0.075 s.
    _Sprite_Set(states.tumble.sprite.step, states.spin.sprite.interval);
    State_Shell_Sprite_Refresh(sprite.step);
    State_Tumble_Sprite_Refresh();
  }//State_Tumble

  void State_Tumble_Update() {
    om.Speed_Add_Timer();
    if (Term_Timer_Step_Loop(ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time)) State_Tumble_Sprite_Refresh();
    
  }//State_Tumble_Update

  /// <summary>
  /// sprite.step runs from 1 to 4, so n indexes steps 0 to 3. Each frame moves and rotates the
  /// pivot to the next pose on the circle.
  /// </summary>
  void State_Tumble_Sprite_Refresh() {
    int n = sprite.step - 1;

    PosSet(om.pivot, states.tumble.sprite.steps[n].position_X, states.tumble.sprite.steps[n].position_Y);
    AngleSet(om.pivot, states.tumble.sprite.steps[n].angle);
  }//State_Tumble_Sprite_Refresh

  /*----------------------------------------------------------
  　状態 flounder
  ----------------------------------------------------------*/
  void State_Flounder() {
    // Flounder runs as step stages: 0 retract, 1 lie still, 2 kick a few times, 3 wait for ground
    // and then turn over.
    Set(ref om.state, states.id.flounder);
    Active(ref states.swim.effect.is_Active, false);

    _Sprite_Name_Set(str_Shrink);
    _Sprites_Refresh(0);

    Set(ref step, 0);
    om.Timer_Set(ref timer, ref time, states.flounder.sprite.interval);

  }//State_Flounder

  void State_Flounder_Update() {
    // Each stage sets the time for the next. A stage moves on when Term_Timer_Step or the step++
    // in stage 2 increases step.
    if (step == 0) {
      if (Term_Timer_Step(ref step, ref timer, time)) {
        // The pivot is raised to 6 for the lying pose. This stays until a later
        // State_Body_Refresh.
        PosSetY(om.pivot, states.flounder.sprite.position);

        _Sprite_Name_Set(str_Walk);
        State_Walk_Sprite_Refresh(1);

        time = UnityEngine.Random.Range(states.flounder.times.min, states.flounder.times.max);
      }
    }
    else if (step == 1) {
      if (Term_Timer_Step(ref step, ref timer, time)) {
        // The kick count is 2 or 3.
        states.flounder.number = UnityEngine.Random.Range(states.flounder.numbers.min, states.flounder.numbers.max + 1);

        _Sprite_Name_Set(str_Flounder);
        _Sprites_Refresh(0);

        // Starting on frame 2 makes the first loop tick land on frame 1, which counts as one kick.
        sprite.step = 2;
        sprite.time = states.flounder.sprite.interval;

      }
    }
    else if (step == 2) {
      // Cycles frames 1 and 2. Frame 1 shows the legs still and uses up a kick; frame 2 shows the
      // kick.
      if (Term_Timer_Step_Loop(ref sprite.step, 1, 2, ref sprite.timer, sprite.time)) {

        if (sprite.step == 1) {
          _Sprite_Name_Set(str_Walk);
          State_Walk_Sprite_Refresh(1);
          // When the kicks are done, stage 3 waits 0.5 to 3 seconds. Even then it only turns over
          // while touching the bottom.
          states.flounder.number--;
          if (states.flounder.number <= 0) {
            step++;
            time = UnityEngine.Random.Range(states.flounder.times.min, states.flounder.times.max);
          }
        }
        else {
          _Sprite_Name_Set(str_Flounder);
          _Sprites_Refresh(0);
        }
      }

    }
    else if (step == 3) if (Term_Timer(ref timer, time)) if (om.phy.contact.bottom) State_Turn_Over();

  }//State_Flounder_Update

  /*----------------------------------------------------------
  　状態 Turn over
  ----------------------------------------------------------*/
  void State_Turn_Over() {
    // Sets om.state directly so the body stays upside down until the flip frame.
    Set(ref om.state, states.id.turn_Over);
    False(ref states.swim.effect.is_Active);

    _Sprite_Name_Set(str_Flounder);
    _Sprites_Refresh(0);

    Zero(ref step);
    // Stage 0 holds the flounder pose for the 1 s ready time.
    om.Timer_Set(ref timer, ref time, states.turn_Over.times.ready);

  }//State_Turn_Over

  void State_Turn_Over_Update() {
    if (Term_Timer(ref timer, time)) {
      // Stage 0 to 1: the body becomes upright and the flip frame shows for 0.1 s. Stage 1 to 2:
      // the landing pose for 0.5 s. Stage 2: Idle.
      if (step == 0) {
        step++;
        time = states.turn_Over.sprite.interval;
        State_Body_Set(true);
        _Sprite_Name_Set(str_Turn_Over);
        _Sprites_Refresh(0);
      }
      else if (step == 1) {
        step++;
        time = states.turn_Over.times.grounded;
        _Sprite_Name_Set(str_Grounded);
        _Sprites_Refresh(0);
      }
      else if (step == 2) State_Idle();
    }
  }//State_Turn_Over_Update

  /*----------------------------------------------------------
  　状態 Swim
  ----------------------------------------------------------*/
  void State_Swim_Sprite_Set() {
    // Loads the ten-frame stroke animation, starting on frame 2. It rolls 1 to 5 strokes and a 2–5
    // s rest for when they run out.
    _Sprite_Name_Set(str_Swim);
    _Sprite_Set(states.swim.sprite.step, states.swim.sprite.interval.action);
    Set(ref sprite.step, 2);
    State_Swim_Sprite_Refresh(sprite.step);

    Set(ref states.swim.sprite.number, UnityEngine.Random.Range(states.swim.sprite.numbers.min, states.swim.sprite.numbers.max + 1));
    om.Timer_Random(ref states.swim.sprite.timer, ref states.swim.sprite.time, states.swim.sprite.times.min, states.swim.sprite.times.max, 0);

  }//State_Swim_Sprite_Set

  void State_Swim_Sprite_Refresh(int Step) {
    Sprite_Refresh(ref om.sprites[0], om.sprite_Names[0], 0);
    Sprite_Refresh(ref om.sprites[1], om.sprite_Names[1], 0);
    Sprite_Refresh(ref om.sprites[2], om.sprite_Names[2], 0);
    Sprite_Refresh(ref om.sprites[3], om.sprite_Names[3], 0);
    Sprite_Refresh(ref om.sprites[4], om.sprite_Names[4], Step);
    Sprite_Refresh(ref om.sprites[5], om.sprite_Names[5], 0);
  }//State_Swim_Sprite_Refresh

  /// <summary>
  /// Plays strokes while any are left. Once they are used up, the separate swim timer counts the
  /// rest and then rolls a new burst.
  /// </summary>
  void State_Swim_Sprite_Run() {
    if (states.swim.sprite.number > 0) {
      if (Term_Timer_Step_Loop(ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time)) {
        State_Swim_Sprite_Refresh(sprite.step);

        // For example, starting on frame 2 with two strokes: frame 6 uses the first, then frames 7
        // to 10 and 1 use the second, and the frames stop advancing until the rest timer rolls
        // more.
        if (sprite.step == 1 || sprite.step == 6) {
          states.swim.sprite.number--;
          Set(ref sprite.time, states.swim.sprite.interval.stay);
        }
        else Set(ref sprite.time, states.swim.sprite.interval.action);
      }
    }
    else if (Term_Timer(ref states.swim.sprite.timer, states.swim.sprite.time)) {
      states.swim.sprite.number = UnityEngine.Random.Range(states.swim.sprite.numbers.min, states.swim.sprite.numbers.max + 1);
      om.Timer_Random(ref states.swim.sprite.timer, ref states.swim.sprite.time, states.swim.sprite.times.min, states.swim.sprite.times.max, 0);
    }
  }//State_Swim_Sprite_Run

  /// <summary>
  /// Is_Sprite_Keep false restarts the stroke animation. Entering from land passes false, and a
  /// wall turn passes true so the animation continues.
  /// </summary>
  void State_Swim(bool Is_Sprite_Keep = true) {
    State_Set(states.id.swim);
    // The target horizontal speed is derived from the 30 maximum and the 0.5 minimum ratio by
    // Speed_X_Swim_Set.
    om.Speed_X_Swim_Set(ref states.swim.speed.target.x, states.swim.speed.x, states.swim.speed.x_Swim_Min_Ratio);
    Set(ref om.phy.speed.y, 0f);
    // The gap to the target is measured once here. The update then keeps passing the same gap as
    // the acceleration.
    Set(ref states.swim.speed.accelerate.x, states.swim.speed.target.x - om.phy.speed.x);

    if (Is_Sprite_Keep == false) State_Swim_Sprite_Set();

    om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max, 0);

  }//State_Swim

  /// <summary>
  /// Surface swimming approaches the target speed and then moves by adding to the accumulator.
  /// After 2 to 8 seconds it dives.
  /// </summary>
  void State_Swim_Update() {
    om.Speed_Accelerate(ref om.phy.speed.x, states.swim.speed.target.x, states.swim.speed.accelerate.x);
    om.phy.speed.add.x += om.phy.speed.x.TiMe();

    State_Swim_Sprite_Run();

    if (Term_Timer(ref timer, time)) State_Dive(true);
  }//State_Swim_Update

  /*----------------------------------------------------------
  　状態 Dive
  ----------------------------------------------------------*/
  void State_Dive(bool Is_Sprite_Keep = true) {
    // Dive keeps the swim effect flag, so the bubble timer carries over between repeated dives. It
    // calls State_Body_Set itself, so the turtle is upright.
    Set(ref om.state, states.id.dive);
    
    State_Body_Set(true);

    // The horizontal target is any value from -30 to 30, so a dive can reverse the turtle.
    states.swim.speed.target.x = UnityEngine.Random.Range(states.swim.speed.x.Opposite(), states.swim.speed.x);

    // If the target's sign disagrees with the facing, the turtle turns and the stroke animation
    // restarts to match.
    if (om.phy.direction == left) {
      if (states.swim.speed.target.x > 0) {
        om.Direction_Change();
        Active(ref Is_Sprite_Keep, false);
      }
    }
    else if (om.phy.direction == right) {
      if (states.swim.speed.target.x < 0) {
        om.Direction_Change();
        Active(ref Is_Sprite_Keep, false);
      }
    }

    // The vertical target comes from Speed_Y_Dive_Set with the 20 maximum and the margin ratio.
    // Both gaps are measured after the targets are set.
    om.Speed_Y_Dive_Set(ref states.swim.speed.target.y, states.swim.speed.y, states.swim.speed.y_Ratio_By_Margin);
    Set(ref states.swim.speed.accelerate.x, states.swim.speed.target.x - om.phy.speed.x);
    Set(ref states.swim.speed.accelerate.y, states.swim.speed.target.y - om.phy.speed.y);

    if (Is_Sprite_Keep == false) State_Swim_Sprite_Set();

    // The bubble timer starts only when the effect is switched on, so repeated dives do not push
    // back the next bubble.
    if (states.swim.effect.is_Active == false) {
      Active(ref states.swim.effect.is_Active, true);
      Effect_Time(UnityEngine.Random.Range(states.swim.effect.interval.min, states.swim.effect.interval.max));
    }


    om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max, 0);

  }//State_Dive

  void State_Dive_Update() {
    om.Speed_Accelerate(ref om.phy.speed.x, states.swim.speed.target.x, states.swim.speed.accelerate.x);
    om.Speed_Accelerate(ref om.phy.speed.y, states.swim.speed.target.y, states.swim.speed.accelerate.y);
    om.Speed_Add_Timer();
    State_Swim_Sprite_Run();

    // Every 2 to 3 seconds a water bubble is spawned at the effect offset, but only while the
    // camera shows the turtle. The interval is rolled again either way.
    if (Term_Timer(ref _effect.timer, _effect.time)) {
      Set(ref _effect.time, UnityEngine.Random.Range(states.swim.effect.interval.min, states.swim.effect.interval.max));

     
      if (mag.camera.Term__Display(om.phy.position.world, display_Offset_Standard)) {
        Vector2 n_Position = mag.physics.Position_Offset(om.phy, states.swim.effect.position, 1, 1);
        mag.effect.Set__Type(mag.effect._id.liquid.bubble, n_Position, mag.physics._interact.liquid.type.water, 0);
      }
    }


    // After 2 to 8 seconds the turtle dives again with a new direction and depth target, keeping
    // its stroke animation.
    if (Term_Timer(ref timer, time)) State_Dive(true);
  }//State_Dive_Update

  /*----------------------------------------------------------
  　状態 Air
  ----------------------------------------------------------*/
  void State_Air() {
    // Air clears speed and shows the standing pose. From here only gravity moves the turtle until
    // physics detects a landing.
    State_Set(states.id.air);
    om.Speed_Zero();

    _Sprite_Name_Set(str_Walk);
    State_Walk_Sprite_Refresh(1);

  }//State_Air

  void State_Air_Update() {
    om.Speed_Add_Timer();
  }//State_Air_Update

  /*----------------------------------------------------------
  　状態 Grounded
  ----------------------------------------------------------*/
  void State_Grounded() {
    // Landing pose for 0.5 s, then Idle or Walk with equal chance. The walk keeps the current
    // facing.
    State_Set(states.id.grounded);

    _Sprite_Name_Set(str_Grounded);
    _Sprites_Refresh(0);

    om.Timer_Set(ref timer, ref time, states.grounded.time);
  }//State_Grounded

  void State_Grounded_Update() {
    if (Term_Timer(ref timer, time)) {
      int n = UnityEngine.Random.Range(0, 2);
      if (n == 0)  State_Idle();
      else State_Walk();
    }
  }//State_Grounded_Update

  /*----------------------------------------------------------
  　状態 その他
  ----------------------------------------------------------*/
  public void State_Carry() {
    // Used while the turtle is carried. It shows the shell pose without changing om.state, and
    // keeps the upright flag.
    State_Body_Refresh();
    Active(ref states.swim.effect.is_Active, false);

    _Sprite_Name_Set(str_Shell);
    State_Shell_Sprite_Refresh(1);
  }//State_Carry

  /// <summary>
  /// Dropping starts a panic shell and leaves the grounded flag as it was.
  /// </summary>
  public void State_Pick_Down() {State_Shell(states.shell.states.panic);}

  public void State_Throw(int Throw_State) {
    State_Spin();
    // State_Spin does not change speed, so the thrown speed is cut to a quarter here.
    om.phy.speed.x = om.phy.speed.x * states._throw.speed_Down_Rate;

    // An upward throw flips the body, so the shell spins upside down. Its ground friction is then
    // halved.
    if (Throw_State == mag.objects._player._throw.states.up) {
      Switch(ref states.body.positive);
      State_Body_Refresh();
    }
  }//State_Throw

  /*----------------------------------------------------------
  　Physics
  ----------------------------------------------------------*/
  void Init_Physics() {
    // The physics body is 12 by 10 and starts at the origin. Its pivot type comes from the kind's
    // entry in _Objects.objects.
    mag.physics._New(ref om.phy, Vector2.zero, _physics.size.width, _physics.size.height, _Objects.objects[om.kind_Id].position_Pivot_Type);
  }//Init_Physics

  /// <summary>
  /// The inner block runs only when om allows physics. Its order matters: liquid offset and the
  /// speed limit come before the slope and collision check, and state changes are decided last from
  /// the new contacts.
  /// </summary>
  void Physics() {
    om.Physics_Prev();
    if (om.Term_Physics()) {
      om.Physics_Prev_Liquid();
      Physics_Liquid_Speed_Offset();
      om.Physics_Speed_Limit();
      Physics_Slope();
      om.Physics_Check();
      Physics_After();
      Physics_State_Renew();
    }
    // Friction and gravity run every frame, even when the inner physics is skipped.
    Physics_Update();
  }//Physics

  /// <summary>
  /// Swim and dive steer their own speed, so the liquid's speed offset is applied only to the other
  /// states.
  /// </summary>
  void Physics_Liquid_Speed_Offset() {
    if (om.state != states.id.swim && om.state != states.id.dive) mag.physics.Liquid_Speed_Offset(ref om.phy);
  }//Physics_Liquid_Speed_Offset

  /// <summary>
  /// Only walking turtles and spinning shells follow slopes.
  /// </summary>
  void Physics_Slope() {
    if (om.state == states.id.walk || om.state == states.id.spin) mag.physics.Slope(ref om.phy, true);
  }//Physics_Slope

  void Physics_After() {
    om.Term__Speed_Y__Heading(_physics.speed.fall);
  }//Physics_After

  /// <summary>
  /// Decides state changes from the contacts just computed. Each branch that switches state returns
  /// at once, so at most one change happens per frame.
  /// </summary>
  void Physics_State_Renew() {

    if (om.Term_Effect_Liquid_In()) {
      // Any state except swim or dive loses three quarters of its horizontal speed on entering
      // water.
      if (om.state != states.id.swim && om.state != states.id.dive) Set(ref om.phy.speed.x, om.phy.speed.x * states.swim.speed.in_Water_Rate);
      // A shell or spin keeps its state and falls through to the checks below. Other states swim
      // at the surface or dive with equal chance.
      if (om.state != states.id.spin && om.state != states.id.shell) {
        int n = UnityEngine.Random.Range(0, 2);
        if (n == 0) {
          om.Position_Water_In();
          State_Swim(false);
        } else State_Dive(false);
        return;
      }
    }

    // When the turtle leaves the water it is repositioned and stopped vertically. It then swims at
    // the surface unless it is in its shell.
    if (om.Term_Effect_Liquid_Out()) {
      om.Position_Water_Out();
      Zero(ref om.phy.speed.y);
      if (om.state != states.id.shell) {
        State_Swim(false);
        return;
      }
    }

    // Term_Water_Float is true only while swimming. A swimming turtle that reaches a side border
    // turns around instead of being checked for liquid below.
    if (Term_Water_Float()) {
      if (mag.physics.Term_Movement_Border_Horizontal(om.phy)) {
        Physics_State_Renew_Swim_Direction_Change();
        return;
      }
    }
    else if (mag.physics.Term_Contact_Liquid(om.phy)) {
      // A shell sitting on the bottom under water stops sliding.
      if (om.state == states.id.shell) {
        if (om.phy.contact.bottom) Set(ref om.phy.speed.x, 0f);

      }
      else if (om.state == states.id.spin) {
        // A spinning shell in water becomes a panic shell without the grounded flag, so its timer
        // runs on the liquid contact instead.
        State_Shell(states.shell.states.panic, false, false);
        return;
      }

      // Every other submerged state except shell and dive goes into a dive, whose sprite restarts.
      if (om.state != states.id.shell && om.state != states.id.dive) {
        State_Dive(false);
        return;
      }

    }
    else if (om.state == states.id.swim) {
      // Swimming with no liquid contact means the water is gone, so the turtle walks on with its
      // current facing.
      State_Walk(false);

      return;
    }

    // These are the ground and water states that fall when unsupported. Spin, tumble, shell,
    // flounder and air handle their own falling or are already airborne.
    if (om.state == states.id.idle ||
      om.state == states.id.perk || om.state == states.id.observe || om.state == states.id.walk ||
      om.state == states.id.shrink || om.state == states.id.stretch || om.state == states.id.probe ||

      om.state == states.id.turn_Over || om.state == states.id.dive || om.state == states.id.grounded
      ) {
      if (Term_Water_Float() == false && mag.physics.Term_Contact_Liquid(om.phy) == false && om.phy.contact.bottom == false) {
        State_Air();
        return;
      }
    }

    // Only the first wall contact in a stride is recorded. Walk_Update clears the flag when it
    // turns.
    if (om.state == states.id.walk) {
      if (states.walk.is_Wall == false && mag.physics.Term_Movement_Border_Horizontal(om.phy)) Active(ref states.walk.is_Wall, true);
    }

    // A spinning shell rides the ground flat. A wall reverses its speed with an impact sound, and
    // a wall hit in mid-air turns the spin into a tumble.
    if (om.state == states.id.spin) {
      if (om.phy.contact.bottom) Set(ref om.phy.speed.y, 0f);
      if (mag.physics.Term_Movement_Border_Horizontal(om.phy)) {
        om.phy.speed.x = om.phy.speed.x.Opposite();
        om.Sound_Play(_Sound._id.se.shell_Impact);
        if (om.phy.contact.bottom == false) {
          State_Tumble();
          return;
        }
      }
      // Once friction has brought the spin to a dead stop on the ground, it becomes a panic shell
      // that is already grounded.
      if (om.phy.speed.x == 0) if (om.phy.contact.bottom) {
          State_Shell(states.shell.states.panic, true, true);
          return;
        }
    }

    // Tumble bounces off walls the same way as spin but keeps tumbling. It settles into a panic
    // shell only when stopped on the ground.
    if (om.state == states.id.tumble) {
      if (mag.physics.Term_Movement_Border_Horizontal(om.phy)) {
        om.phy.speed.x = om.phy.speed.x * -1;
        om.Sound_Play(_Sound._id.se.shell_Impact);
      }

      if (om.phy.speed.x == 0) if (om.phy.contact.bottom) {
          State_Shell(states.shell.states.panic, true, true);
          return;
        }
    }

    // Air ends on solid ground only. Landing in liquid is left to the liquid branches above.
    if (om.state == states.id.air) {
      if (mag.physics.Term_Contact_Liquid(om.phy) == false) if (om.phy.contact.bottom) {
          State_Grounded();
          return;
        }
    }
    else if (om.state == states.id.shell)
      if (states.body.grounded == false) {
        // An airborne shell becomes grounded on its first bottom contact, which also starts its
        // timer. The vertical speed is cleared so it does not bounce.
        if (om.phy.contact.bottom) {
          Active(ref states.body.grounded, true);
          Set(ref om.phy.speed.y, 0f);
          return;
        }
      }
      else if (om.phy.contact.bottom == false) {
        // A grounded shell that loses the ground restarts as a panic shell with a fresh 5–10 s
        // timer.
        State_Shell(states.shell.states.panic, true, true);
        return;
      }
  }//Physics_State_Renew

  /// <summary>
  /// The turtle is pushed off the wall and its horizontal speed cleared before turning. State_Swim
  /// then measures the acceleration from zero toward the new target.
  /// </summary>
  void Physics_State_Renew_Swim_Direction_Change() {
    om.Position_Swim_Wall();

    Zero(ref om.phy.speed.x);
    om.Direction_Change();

    State_Swim(true);
  }//Physics_State_Renew_Swim_Direction_Change

  void Physics_Update() {

    // Ground friction applies only to a spinning or tumbling shell. Other states set their speeds
    // directly.
    if (om.state == states.id.spin || om.state == states.id.tumble) if (om.phy.contact.bottom) Friction();

    Gravity();
  }
  /// <summary>
  /// Spinning upright uses the base 100, spinning upside down 50, and tumbling 200.
  /// </summary>
  void Friction() {
    if (om.state == states.id.spin) {
      if (states.body.positive) mag.physics.Friction_Run(ref om.phy, _physics.speed.friction);
      else mag.physics.Friction_Run(ref om.phy, _physics.speed.friction * _physics.speed.friction_Ratio_By_Reverse);
    }
    else mag.physics.Friction_Run(ref om.phy, _physics.speed.friction * _physics.speed.friction_Ratio_By_Tumble);
  }//Friction

  /// <summary>
  /// Liquid contact switches gravity off, so swim and dive rely on their own vertical targets.
  /// </summary>
  void Gravity() {
    if (om.phy.contact.bottom == false && mag.physics.Term_Contact_Liquid(om.phy) == false) mag.physics.Gravity_Run(ref om.phy, _physics.speed.gravity, _physics.speed.fall_limit);

  }//Gravity

  /*----------------------------------------------------------
  　Tool
  ----------------------------------------------------------*/
  void _Sprite_Set(int Step, float Interval) {
    // Always counts frames from 1 up to Step, and passes the stepper's fields by reference so it
    // can set them back to the start.
    Sprite_Set(ref sprite.step_Min, 1, ref sprite.step_Max, Step, ref sprite.step, ref sprite.timer, ref sprite.time, Interval);
  }//_Sprite_Set

  void _Sprite_Name_Set(string Sprite_Name) {
    // The base part names are copied in first, so each call replaces the previous state's suffix
    // instead of stacking suffixes.
    Sets(ref om.sprite_Names, sprite_Names);
    // The state's name part is appended to each slot's name.
    Strings_Add(ref om.sprite_Names, Sprite_Name, 0, 0);
  }//_Sprite_Name_Set

  void _Sprites_Refresh(int Step = 0) {
    Sprites_Refresh(ref om.sprites, om.sprite_Names, Step);
  }//_Sprites_Refresh 

  /// <summary>
  /// Restarts the bubble countdown from zero with the given interval.
  /// </summary>
  void Effect_Time(float Time) {
    Zero(ref  _effect.timer);
    Set(ref  _effect.time, Time);
  }//Effect_Time

  /// <summary>
  /// True only for a swimming turtle whose new middle point is under water. Every other state
  /// reports false.
  /// </summary>
  bool Term_Water_Float() {
    if (om.state == states.id.swim) if (om.Term_New_Middle_Under_Water()) return true;

    return false;
  }//Term_Water_Float

  /*----------------------------------------------------------
  　_Objects  Color
  ----------------------------------------------------------*/
  bool Term_Color_Body_Green_A(int Id) {
    // Selects the green A body for kinds within the green A id range checked by Inside_Equal, or
    // equal to its first id.
    if (Id.Inside_Equal(_Objects.id.animal.turtle.green_A.brown_B__Brown_B, _Objects.id.animal.turtle.green_A.green_B__Brown_B)) return true;
    else if (Id == _Objects.id.animal.turtle.green_A.brown_B__Brown_B) return true;

    return false;
  }//Term_Color_Body_Green_A
  bool Term_Color_Body_Brown_A(int Id) {
    if (Id.Inside_Equal(_Objects.id.animal.turtle.brown_A.brown_B__Brown_B, _Objects.id.animal.turtle.brown_A.green_B__Brown_B)) return true;
    return false;
  }//Term_Color_Body_Brown_A

  bool Term_Color_Body_Skin(int Id) {
    if (Id.Inside_Equal(_Objects.id.animal.turtle.skin.green_B__Brown_B, _Objects.id.animal.turtle.skin.pink__Brown_B)) return true;
    return false;
  }//Term_Color_Body_Skin
  bool Term_Color_Body_Grey(int Id) {
    if (Id == _Objects.id.animal.turtle.grey.grey__Grey) return true;
    return false;
  }//Term_Color_Body_Grey


  /// <summary>
  /// Lists every kind whose shell bottom is brown B: the four green A and brown A kinds ending in
  /// Brown_B, and every skin kind.
  /// </summary>
  bool Term_Color_Shell_Bottom_Brown_B(int Id) {
    if (
      Id == _Objects.id.animal.turtle.green_A.brown_B__Brown_B ||
      Id == _Objects.id.animal.turtle.green_A.green_B__Brown_B ||
      Id == _Objects.id.animal.turtle.brown_A.brown_B__Brown_B ||
      Id == _Objects.id.animal.turtle.brown_A.green_B__Brown_B ||

      Id == _Objects.id.animal.turtle.skin.green_B__Brown_B
      || Id == _Objects.id.animal.turtle.skin.red__Brown_B
      || Id == _Objects.id.animal.turtle.skin.orange__Brown_B
      || Id == _Objects.id.animal.turtle.skin.yellow__Brown_B
      || Id == _Objects.id.animal.turtle.skin.blue__Brown_B
      || Id == _Objects.id.animal.turtle.skin.purple__Brown_B
      || Id == _Objects.id.animal.turtle.skin.pink__Brown_B
      ) return true;

    return false;

  }//Term_Color_Shell_Bottom_Brown_B
  bool Term_Color_Shell_Bottom_Brown_A(int Id) {
    if (
      Id == _Objects.id.animal.turtle.green_A.brown_A__Brown_A ||
      Id == _Objects.id.animal.turtle.brown_A.brown_A__Brown_A )
      return true;

    return false;
  }//Term_Color_Shell_Bottom_Brown_A
  bool Term_Color_Shell_Bottom_Grey(int Id) {
    if (Id == _Objects.id.animal.turtle.grey.grey__Grey) return true;
    return false;
  }//Term_Color_Shell_Bottom_Grey

  /// <summary>
  /// Shell top terms are tried in the order of the chain in Init_Sprite, so a kind matched by two
  /// terms takes the earlier colour.
  /// </summary>
  bool Term_Color_Shell_Top_Brown_B(int Id) {
    if (
      Id == _Objects.id.animal.turtle.green_A.brown_B__Brown_B   ||
      Id == _Objects.id.animal.turtle.brown_A.brown_B__Brown_B)
      return true;

    return false;
  }//Term_Color_Shell_Top_Brown_B
  bool Term_Color_Shell_Top_Brown_A(int Id) {
    if (
      Id == _Objects.id.animal.turtle.green_A.brown_A__Brown_A ||
      Id == _Objects.id.animal.turtle.brown_A.brown_A__Brown_A)
      return true;

    return false;
  }//Term_Color_Shell_Top_Brown_A

  bool Term_Color_Shell_Top_Green_B(int Id) {
    if (
      Id == _Objects.id.animal.turtle.green_A.green_B__Brown_B   ||
      Id == _Objects.id.animal.turtle.brown_A.green_B__Brown_B ||

      Id == _Objects.id.animal.turtle.skin.green_B__Brown_B)
      return true;

    return false;
  }//Term_Color_Shell_Top_Green_B

  bool Term_Color_Shell_Top_Red(int Id) {
    if (Id == _Objects.id.animal.turtle.skin.red__Brown_B) return true;
    return false;
  }//Term_Color_Shell_Top_Red
  bool Term_Color_Shell_Top_Orange(int Id) {
    if (Id == _Objects.id.animal.turtle.skin.orange__Brown_B) return true;
    return false;
  }//Term_Color_Shell_Top_Orange
  bool Term_Color_Shell_Top_Yellow(int Id) {
    if (Id == _Objects.id.animal.turtle.skin.yellow__Brown_B) return true;
    return false;
  }//Term_Color_Shell_Top_Yellow
  bool Term_Color_Shell_Top_Blue(int Id) {
    if (Id == _Objects.id.animal.turtle.skin.blue__Brown_B) return true;
    return false;
  }//Term_Color_Shell_Top_Blue
  bool Term_Color_Shell_Top_Purple(int Id) {
    if (Id == _Objects.id.animal.turtle.skin.purple__Brown_B) return true;
    return false;
  }//Term_Color_Shell_Top_Purple
  bool Term_Color_Shell_Top_Pink(int Id) {
    if (Id == _Objects.id.animal.turtle.skin.pink__Brown_B) return true;
    return false;
  }//Term_Color_Shell_Top_Pink
  bool Term_Color_Shell_Top_Grey(int Id) {
    if (Id == _Objects.id.animal.turtle.grey.grey__Grey) return true;
    return false;
  }//Term_Color_Shell_Top_Grey
}//Class
