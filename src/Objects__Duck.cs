/*
 * Drives one duck object through idle, walk, swim, water, fly, carry and throw states, on top of
 * the shared object record om and the manager mag. Init must run first: it caches mag, derives the
 * state ids, builds the physics body, picks the sprite prefix and enters idle. After that, _Update
 * runs each frame. While the duck is shown it clears the added speed, runs the current state's
 * update and then physics. Physics_State_Renew reads the contacts from that physics pass and may
 * switch state. Sprite steps, state timers and a separate sound timer are held in this object's
 * fields, while position, speed and direction live in om.phy.
 */
using UnityEngine;
using static MyExtension;

public class Objects__Duck : MyBehaviour
{
    public Manager					mag;
    public Objects__Main			om;
    /// <summary>
    /// Display.offset is never read in this class; Sound_Random passes display_Offset_Standard to
    /// the camera check instead.
    /// </summary>
    public Display					display							= new Display();
    public class Display
    {
        public readonly int			offset							= 10;
    }
    /// <summary>
    /// Nested tuning tables for each state: speeds are passed to Random.Range as min/max pairs,
    /// times are durations drawn the same way, and sprite step is the frame count handed to
    /// _Sprite_Set as step_Max.
    /// </summary>
    public States					states					= new States();
    public class States
    {
        /// <summary>
        /// These ids have no values of their own until Init_State fills them, so comparing om.state
        /// against them before Init gives their default of 0.
        /// </summary>
        public Id			id							= new Id();
        public class Id
        {
            public int				idle;
            public int				walk;
            public int				swim;
            public int				water;
            public int				fly;
        }
        public Idle			idle						= new Idle();
        public class Idle
        {
            public Times						    times = new Times();
            public class Times
            {
            public readonly float		    min					= 0.5f;
            public readonly float		    max				    = 2f;
            }
            public Sprite		sprite						    = new Sprite();
            public class Sprite
            {
                public readonly int			    step        = 2;
            }
        }
        public Walk			walk						= new Walk();
        public class Walk
        {
            public Speeds		speeds						    = new Speeds();
            public class Speeds
            {
                public readonly float		    min				    = 5f;
                public readonly float		    max				    = 20f;
            }
            public Times						    times = new Times();
            public class Times
            {
            public readonly float		    min					= 0.5f;
            public readonly float		    max				    = 3f;
            }
            public Sprite		sprite						    = new Sprite();
            public class Sprite
            {
                public readonly int			    step        = 6;
                public readonly float		    interval    = 0.1f;    
            }
        }
        public Swim			swim						= new Swim();
        public class Swim
        {
            public Speeds		speeds						    = new Speeds();
            public class Speeds
            {
                /// <summary>
                /// X.min has no initializer, so it is 0, and a swim's horizontal speed is drawn
                /// from 0 to 20 before the direction is applied.
                /// </summary>
                public X		x					= new X();
                public class X
                {
                    public readonly float			min;
                    public readonly float			max				    = 20f;
                }
                public Y		y					= new Y();
                public class Y
                {
                    public readonly float		    min				    = 20f;
                    public readonly float		    max				    = 40f;
                }
            }
            public Times		times						    = new Times();
            public class Times
            {
            public readonly float		    min					= 1f;
            public readonly float		    max				    = 3f;
            }
            public Sprite		sprite						    = new Sprite();
            public class Sprite
            {
                public readonly int		step		= 3;
                public readonly float	interval	= 0.075f;
            }
        }
        public Water			water						= new Water();
        public class Water
        {
            public Speeds		speeds						    = new Speeds();
            public class Speeds
            {
                public readonly float		    min				    = 5f;
                public readonly float		    max				    = 20f;
            }
        }
        public Fly			fly							= new Fly();
        public class Fly
        {
            /// <summary>
            /// The active sub-state of flying, compared against the ids in states.fly.states;
            /// Init_State_Fly fills those ids starting from 0, separately from the top-level ids.
            /// </summary>
            public int				state;
            public States						    states  = new States();
            public class States
            {
                public int			    fall;
                public int			    forward;
                public int			    _throw;
            }
            public Speeds		speeds						    = new Speeds();
            public class Speeds
            {
                /// <summary>
                /// Only the fall sub-state uses vertical.x; its min has no initializer and is 0, so
                /// a falling duck drifts sideways at 0 to 20.
                /// </summary>
                public Vertical		vertical		    = new Vertical();
                public class Vertical
                {
                    public X								x = new X();
                    public class X
                    {
                        public readonly float		    min;
                        public readonly float		    max				    = 20f;
                    }
                }
                public Forward		forward		    = new Forward();
                public class Forward
                {
                    public X				x	    = new X();
                    public class X
                    {
                        public readonly float	min		    = 40f;
                        public readonly float	max			= 60f;
                    }
                    public Y				y	    = new Y();
                    public class Y
                    {
                        public readonly float	min		    = 10f;
                        public readonly float	max			= 60f;
                    }
                }
            }
            public Times		times						    = new Times();
            public class Times
            {
            public readonly float		    min					= 1f;
            public readonly float		    max				    = 10f;
            }
            public Sprite		sprite						    = new Sprite();
            public class Sprite
            {
                public readonly int			    step        = 3;
                /// <summary>
                /// The flight animation holds frame 2 for _2 seconds and every other frame for _1
                /// seconds (see State_Fly_Sprite_Run).
                /// </summary>
                public Interval				interval	    = new Interval();
                public class Interval
                {
                    public readonly float	_1          = 0.075f;
                    public readonly float	_2			= 0.05f;
                }
            }
        }
        public _Throw		_throw						= new _Throw();
        public class _Throw
        {
            /// <summary>
            /// Multiplies the horizontal speed on a throw, so a carried speed of 48 leaves at 12.
            /// </summary>
            public readonly float	speed_Down_Rate = 0.25f;
        }
    }
    /// <summary>
    /// Shared timer and duration for the current state; each state entry redraws time, and the
    /// update methods compare the two through Term_Timer.
    /// </summary>
    [System.NonSerialized]
    public int						step;
    [System.NonSerialized]
    public float					timer;
    [System.NonSerialized]
    public float					time;
    /// <summary>
    /// Animation cursor: step moves between step_Min and step_Max, and timer and time pace the
    /// frame changes.
    /// </summary>
    public Sprite					sprite						= new Sprite();
    public class Sprite
    {
        public int					step;
        public int					step_Min;
        public int					step_Max;
        public float				timer;
        public float				time;
            /// <summary>
            /// Pivot Y heights: standard for the ground and throw or pick-down, carry while held.
            /// </summary>
            public Position						    position = new Position();
            public class Position
            {
                public readonly int		    standard    = 7;
                public readonly int		    carry       = 5;
            }
    }
    public Sprite_Names				sprite_Names				= new Sprite_Names();
    public class Sprite_Names
    {
        public string				root						= "Objects_Duck";
        public readonly string	mallard						= "_Mallard";
    }
    /// <summary>
    /// Sprite prefix picked in Init from the duck kind; every sheet name is this prefix plus a
    /// state suffix.
    /// </summary>
    private string					sprite_Name;
    public Size						size						= new Size();
    public class Size
    {
        public readonly float		width						= 10f;
        public readonly float		height						= 10f;
    }
    /// <summary>
    /// heading and fall have no initializer and so are 0; Physics_After passes fall as the heading
    /// speed limit.
    /// </summary>
    public Speeds					speeds						= new Speeds();
    public class Speeds
    {
        public readonly float		heading;
        public readonly float		fall;
        public readonly float		fall_limit		            = -50f;
        public readonly float		gravity			            = 50f;
    }
    /// <summary>
    /// Separate from the state timer, so quacks keep their own 5 to 20 second rhythm across state
    /// changes.
    /// </summary>
    public __Sound					__sound						= new __Sound();
    public class __Sound
    {
        public float				timer;
        public float				time;
            public Times							times = new Times();
            public class Times
            {
            public readonly float	                min					= 5f;
            public readonly float	                max				    = 20f;
            }
    }



    public void						Init							(int Direction)
    {
        // mag must be cached before Init_State and Init_Physics, which both read it.
        mag										= om.mag;
        // Top-level state ids come before the fly sub-ids; both must exist before State_Idle and
        // later transitions compare against them.
        Init_State							();
        Init_State_Fly						();	
        // Creates om.phy; Direction_Init and the states that read om.phy.direction depend on it.
        Init_Physics						();
        Set									(ref om._effect.position_Y_Offset, Half(size.height));
        PosSetY								(om.pivot, sprite.position.standard);
        // A kind matching neither branch leaves sprite_Name null, and C# string concatenation then
        // yields the bare suffix.
        if (om.kind_Id == _Objects.id.animal.duck.white)			Set	(ref sprite_Name, sprite_Names.root + str_White);
        else if (om.kind_Id == _Objects.id.animal.duck.mallard)	Set	(ref sprite_Name, sprite_Names.root + sprite_Names.mallard);
        om._Sprites_Depth					(_Sprite.depth.objects_Back);
        om.Direction_Init					(Direction);
        // Runs last because it builds sheet names from sprite_Name and needs the ids and physics
        // set above.
        State_Idle							(Is_Sprite_Step_Change: false);
        Sound_Reset							();
    }
    public void						Init__Effect					()
    {
        om.Effect_Self						();
        om.Sound_Play						(_Sound._id.se.tile_Add);
        Sound_Random						();
    }
    /// <summary>
    /// Per-frame entry. Only a displayed duck runs logic; one off screen goes to the removal check,
    /// and one being carried only animates its wings.
    /// </summary>
    public void						_Update						()
    {
        if (om.Term_Update() == true)
        {
            if (om.Term_Is_Display(false) == true)
            {
                // The added speed is cleared first because the state updates add the frame's
                // movement into it before Physics uses it.
                om.Speed_Add_Zero					();
                State_Update						();
                Physics								();
                om.Position_Save					();
                Sound_Run							();
            }
            else
            {
                om.Display_Outside_Check_Remove	();
            }
        }
        else if (om.Term_Carry())
        {
            State_Carry_Update						();
        }
    }



    /// <summary>
    /// Each Order call takes the running counter N and one id field, starting from the shared
    /// standard base, so the call order decides which state gets which id.
    /// </summary>
    private void					Init_State					()
    {
        int	N			= mag.objects.__state._id.standard;
        Order						(ref N, ref states.id.idle);
        Order						(ref N, ref states.id.walk);
        Order						(ref N, ref states.id.swim);
        Order						(ref N, ref states.id.water);
        Order						(ref N, ref states.id.fly);
    }
    /// <summary>
    /// Dispatches on om.state; a value matching none of the five ids runs no state logic, though
    /// Physics still runs.
    /// </summary>
    private void					State_Update				()
    {
        if (om.state == states.id.idle)			State_Idle_Update		();
        else if (om.state == states.id.walk)	State_Walk_Update		();
        else if (om.state == states.id.swim)	State_Swim_Update		();
        else if (om.state == states.id.water)	State_Water_Update		();
        else if (om.state == states.id.fly)		State_Fly_Update		();
    }
    private void					State_Set					(int State)
    {
        Set							(ref om.state, State);
    }



    /// <summary>
    /// Reaction to walking into a horizontal border, with four equally likely outcomes since
    /// Unity's integer Random.Range excludes the max: idle, turn and walk, turn and fly, or fly on
    /// without turning.
    /// </summary>
    private void					State_Wall					()
    {
        int	N									= Random.Range(0, 4);
        if (N == 0)			State_Idle					(Is_Sprite_Step_Change: false);
        else if (N == 1)	{	om.Direction_Change			();	State_Walk			(Is_Direction: false);}
        else if (N == 2)	{	om.Direction_Change			();	State_Fly			(states.fly.states.forward, Is_Direction: false);	}
        else if (N == 3)	{										State_Fly			(states.fly.states.forward, Is_Direction: false);	}
    }



    /// <summary>
    /// With Is_Sprite_Step_Change false the pose resets to step 1; with true it steps through
    /// Add_Loop, so repeated idles can swap poses.
    /// </summary>
    public void					    State_Idle					(bool Is_Sprite_Step_Change = false)
    {
        State_Set											(states.id.idle);
        if (Is_Sprite_Step_Change == false)					sprite.step = 1;
        else												State_Idle_Sprite_Step_Change	();
        // Runs after the step is set, because it picks the sheet from sprite.step.
        State_Idle_Sprite									()	;
        om.Timer_Random										(ref timer, ref time, states.idle.times.min, states.idle.times.max);
    }
    private void					State_Idle_Sprite_Step_Change				()
    {
        Add_Loop									(ref sprite.step, 1, 2, 1, 1);
    }
    /// <summary>
    /// Step 1 shows frame 1 of the walk sheet as a standing pose; other steps show the idle sheet
    /// refreshed with the default step of 0.
    /// </summary>
    private void					State_Idle_Sprite							()
    {
        if (sprite.step == 1)
        {
            _Sprite_Name_Set						(str_Walk);
            _Sprite_Refresh							(sprite.step);
        }
        else
        {
            _Sprite_Name_Set						(str_Idle);
            _Sprite_Refresh							();
        }
    }
    /// <summary>
    /// When the idle time (0.5 to 2 s) runs out, the duck picks one of three outcomes equally: idle
    /// again with a new pose, walk in a random direction, or fly forward.
    /// </summary>
    private void					State_Idle_Update			()
    {
        if (Term_Timer(ref timer, time, true) == true)
        {
            int	N									= Random.Range(0, 3);
            if (N == 0)									State_Idle			(Is_Sprite_Step_Change: true);
            else if (N == 1)							State_Walk			(Is_Direction: true);
            else if (N == 2)							State_Fly			(states.fly.states.forward, Is_Direction: true);
        }
    }



    /// <summary>
    /// Walk speed is drawn once on entry; the draw is from 5 to 20 and the sign comes from the
    /// direction, so a draw of 12 with direction -1 gives -12.
    /// </summary>
    public void					State_Walk					(bool Is_Direction = false)
    {
        State_Set										(states.id.walk);
        if (Is_Direction == true)			            om.Direction_Random			();
        // Clears leftover speed first so a walk entered from flight or water does not keep its
        // vertical speed.
        om.Speed_Zero									();
        om.phy.speed.x									= Random.Range(states.walk.speeds.min, states.walk.speeds.max) * om.phy.direction;
        // Six frames at 0.1 s each, so one walk cycle takes about 0.6 s.
        _Sprite_Set										(str_Walk, states.walk.sprite.step, states.walk.sprite.interval);
        om.Timer_Random									(ref timer, ref time, states.walk.times.min, states.walk.times.max);
    }
    private void					State_Walk_Update			()
    {
        // speed.x is a rate; TiMe scales it by frame time before it is added, so om.phy.speed
        // itself is not used as the frame's step here.
        om.phy.speed.add.x							+= TiMe (om.phy.speed.x);
        _Sprite_Loop								();
        // A finished walk ends with equal chance in idle or in forward flight in the same
        // direction.
        if (Term_Timer(ref timer, time, true) == true)
        {
            int	N									= Random.Range(0, 2);
            if (N == 0)						State_Idle			(Is_Sprite_Step_Change: false);
            else					State_Fly			(states.fly.states.forward, Is_Direction: false);
        }
    }



    /// <summary>
    /// Entered from Physics_State_Renew on liquid contact. Horizontal speed carries the direction's
    /// sign, while vertical speed is always drawn from 20 to 40.
    /// </summary>
    private void					State_Swim					(bool Is_Direction = false)
    {
        State_Set										(states.id.swim);
        if (Is_Direction == true)			            om.Direction_Random					();
        om.phy.speed.x									= Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
        om.phy.speed.y									= Random.Range(states.swim.speeds.y.min, states.swim.speeds.y.max);
        _Sprite_Set										(str_Swim, states.swim.sprite.step, states.swim.sprite.interval);
        om.Timer_Random								        (ref timer, ref time, states.swim.times.min, states.swim.times.max);
    }
    /// <summary>
    /// Each time the swim timer runs out, the direction and horizontal speed are redrawn without
    /// re-entering the state, so the sprite animation is not reset.
    /// </summary>
    private void					State_Swim_Update			()
    {
        om.Speed_Add_Timer							();
        _Sprite_Loop								();
        if (Term_Timer(ref timer, time, true) == true)
        {
            om.Direction_Random							();
            om.phy.speed.x								= Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
            // Sets only the duration and leaves timer as Term_Timer returned it; the state entry
            // used Timer_Random instead.
            time										= Random.Range(states.swim.times.min, states.swim.times.max);
        }
    }



    /// <summary>
    /// Floating on the surface: vertical speed is zeroed and a single frame is shown, with no
    /// timer, so the duck leaves this state only through Physics_State_Renew.
    /// </summary>
    private void					State_Water					()
    {
        State_Set										(states.id.water);
        om.phy.speed.x									= Random.Range(states.water.speeds.min, states.water.speeds.max) * om.phy.direction;
        Zero											(ref om.phy.speed.y);
        _Sprite_Name_Set								(str_Water);
        _Sprite_Refresh									();
    }
    /// <summary>
    /// Moves only through the added speed, like a walk, and never leaves this state on its own.
    /// </summary>
    private void					State_Water_Update			()
    {
        om.phy.speed.add.x							+= TiMe (om.phy.speed.x);
    }



    /// <summary>
    /// Fly sub-ids count from 0 on their own and do not share the range of the top-level state ids.
    /// </summary>
    private void					Init_State_Fly				()
    {
        int	N			= 0;
        Order						(ref N, ref states.fly.states.fall);
        Order						(ref N, ref states.fly.states.forward);
        Order						(ref N, ref states.fly.states._throw);
    }
    /// <summary>
    /// Shared entry for all flight: fall drifts sideways with zero vertical speed and gets a
    /// redirection timer, forward draws both axes, and other sub-states keep the speed they had.
    /// </summary>
    private void					State_Fly					(int State, bool Is_Direction = false)
    {
        State_Set										(states.id.fly);
        if (Is_Direction == true)						om.Direction_Random			();
        // Stored before the branches because both branches and State_Fly_Update read
        // states.fly.state.
        states.fly.state								= State;
        if (states.fly.state == states.fly.states.fall)
        {
            om.phy.speed.x								= Random.Range(states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction;
            Set											(ref om.phy.speed.y, 0f);
            om.Timer_Random								(ref timer, ref time, states.fly.times.min, states.fly.times.max);
        }
        else if (states.fly.state == states.fly.states.forward)
        {
            // Forward flight goes 40 to 60 horizontally and 10 to 60 upward, so a draw of 50
            // facing -1 gives -50.
            om.phy.speed.x								= Random.Range(states.fly.speeds.forward.x.min, states.fly.speeds.forward.x.max) * om.phy.direction;
            om.phy.speed.y								= Random.Range(states.fly.speeds.forward.y.min, states.fly.speeds.forward.y.max);
        }
        // Starts the flap with the _1 interval; State_Fly_Sprite_Run then sets each later frame's
        // interval.
        _Sprite_Set										(str_Fly, states.fly.sprite.step, states.fly.sprite.interval._1);
    }
    private void					State_Fly_Update			()
    {
        om.Speed_Add_Timer							();
        State_Fly_Sprite_Run						();
        // Only a falling duck re-rolls its drift; forward and thrown flight keep their launch
        // speed until Physics_State_Renew lands them.
        if (states.fly.state == states.fly.states.fall)
        {
            if (Term_Timer(ref timer, time, true) == true)
            {
                om.Direction_Random							();
                om.phy.speed.x								= Random.Range(states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction;
                time										= Random.Range(states.fly.times.min, states.fly.times.max);
            }
        }
    }
    /// <summary>
    /// Also used while carried. After each step change it sets the next hold time, 0.05 s after
    /// frame 2 and 0.075 s after the others, and refreshes the frame.
    /// </summary>
    private void					State_Fly_Sprite_Run		()
    {
        if (Term_Timer_Step_Loop(ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time, true) == true)
        {
            if (sprite.step == 2)	Set									(ref sprite.time, states.fly.sprite.interval._2);
            else					Set									(ref sprite.time, states.fly.sprite.interval._1);
            _Sprite_Refresh						(sprite.step);
        }
    }
    /// <summary>
    /// Landing outcome, chosen with equal chance: idle with the reset pose, or walk in the current
    /// direction.
    /// </summary>
    private void					State_Fly_Grounded			()
    {
        int	N									= Random.Range(0, 2);
        if (N == 0)												State_Idle			(Is_Sprite_Step_Change: false);
        else													State_Walk			(Is_Direction: false);
    }



    /// <summary>
    /// Lifts the pivot to the carry height, starts the flap animation and plays a quack now, with
    /// the sound timer restarted.
    /// </summary>
    public void					State_Carry					()
    {
        PosSetY											(om.pivot, sprite.position.carry);
        _Sprite_Set										(str_Fly, states.fly.sprite.step, states.fly.sprite.interval._1);
        Sound_Reset			                            ();
        Sound_Random			                        ();
    }
    /// <summary>
    /// While carried, _Update skips physics and states, so the only thing that changes is the wing
    /// animation.
    /// </summary>
    private void					State_Carry_Update			()
    {
        State_Fly_Sprite_Run						();
    }



    /// <summary>
    /// Restores the standing pivot height before idle so the sprite rests at ground level again.
    /// </summary>
    public void					State_Pick_Down				()
    {
        PosSetY											(om.pivot, sprite.position.standard);
        State_Idle										(Is_Sprite_Step_Change: false);
    }
    /// <summary>
    /// Enters the _throw sub-state, which State_Fly gives no new speed, then scales the current
    /// horizontal speed down.
    /// </summary>
    public void					State_Throw					()
    {
        PosSetY											(om.pivot, sprite.position.standard);
        State_Fly										(states.fly.states._throw, Is_Direction: false);
        om.phy.speed.x									*= states._throw.speed_Down_Rate;
        Sound_Reset			                            ();
        Sound_Random			                        ();
    }



    /// <summary>
    /// The body starts at Vector2.zero with the duck's size and the pivot type from the kind's
    /// table entry.
    /// </summary>
    private void					Init_Physics		()
    {
        mag.physics._New								(ref om.phy, Vector2.zero, size.width, size.height, _Objects.objects[om.kind_Id].position_Pivot_Type);
    }
    /// <summary>
    /// When Term_Physics is false, the collision steps and state changes are skipped but gravity
    /// still runs.
    /// </summary>
    private void					Physics				()
    {
        om.Physics_Prev						();
        if ( om.Term_Physics () == true)
        {
            om.Physics_Prev_Liquid							();
            om.Physics_Speed_Limit							();
            // Slope handling runs after the speed limit and before the collision check, and only
            // for walking.
            Physics_Slope									();
            om.Physics_Check								();
            Physics_After									();
            // Must follow Physics_Check, because it decides transitions from the contacts that
            // check just produced.
            Physics_State_Renew								();
        }
        // Runs outside the Term_Physics branch.
        Physics_Update										();
    }
    private void					Physics_Slope		()
    {
        if (om.state == states.id.walk)
        {
            mag.physics.Slope								(ref om.phy);
        }
    }
    /// <summary>
    /// Passes speeds.fall, which is 0, as the heading speed for the vertical speed check.
    /// </summary>
    private void					Physics_After		()
    {
        om.Term__Speed_Y__Heading					(speeds.fall);
    }
    /// <summary>
    /// Transitions are checked in priority order, and each one returns, so a frame makes at most
    /// one change. Entering liquid comes first; then surface float, liquid contact and leaving
    /// liquid; then falling off a ledge; then landing; and last, a walk reaching a border.
    /// </summary>
    private void					Physics_State_Renew	()
    {
        // Entering liquid snaps the duck to the water position and overrides every other
        // transition that frame.
        if (om.Term_Effect_Liquid_In() == true)
        {
            om.Position_Water_In						();
            State_Water									();
            return;
        }
        // Runs on every frame that does not enter liquid, whatever branch follows.
        om.Term_Effect_Liquid_Out					();
        // A swimming duck whose middle is under water that hits a horizontal border turns and
        // switches to floating.
        if (Term_Water_Float() == true)
        {
            if (mag.physics.Term_Movement_Border_Horizontal(om.phy) == true)
            {
                Physics_State_Renew_Water_Direction_Change	();
                return;
            }
        }
        else if (om.Term_Contact_Interact_Liquid() == true)
        {
            // Liquid contact that is not a float starts a swim, unless already swimming, so the
            // swim timer is not reset each frame.
            if (om.state != states.id.swim)
            {
                State_Swim									();
                return;
            }
        }
        else
        {
            // With no liquid contact, a swimmer leaves by flying forward in a random direction,
            // and a floater leaves with equal chance by walking or flying forward.
            if (om.state == states.id.swim)
            {
                State_Fly									(states.fly.states.forward, Is_Direction: true);
                return;
            }
            else if (om.state == states.id.water)
            {
                int	N										= Random.Range(0, 2);
                if (N == 0)									State_Walk					();
                else				    					State_Fly					(states.fly.states.forward);
                return;
            }
        }
        // Idle or walking with nothing below turns into a fall.
        if (om.state == states.id.idle || om.state == states.id.walk)
        {
            if (om.phy.contact.bottom == false)
            {
                State_Fly									(states.fly.states.fall);
                return;
            }
        }
        // Landing needs both ground below and no liquid contact, so a flying duck touching water
        // is left to the liquid branches.
        if (om.state == states.id.fly && om.Term_Contact_Interact_Liquid() == false && om.phy.contact.bottom == true)
        {
            State_Fly_Grounded							();
            return;
        }
        // Wall handling is last, so it only runs when none of the checks above fired this frame.
        if (om.state == states.id.walk)
        {
            if (mag.physics.Term_Movement_Border_Horizontal(om.phy) == true)
            {
                State_Wall									();
                return;
            }
        }
    }
    /// <summary>
    /// Snaps the duck to the wall edge before turning so the reversed float moves away from the
    /// border.
    /// </summary>
    private void					Physics_State_Renew_Water_Direction_Change		()
    {
        om.Position_Swim_Wall						();
        om.Direction_Change							();
        State_Water									();
    }
    private void					Physics_Update		()
    {
        Gravity										();
    }



    /// <summary>
    /// Gravity runs only while airborne and out of liquid, with 50 passed as gravity and -50 as the
    /// fall limit.
    /// </summary>
    private void					Gravity				()
    {
        if (om.phy.contact.bottom == false)
        {
            if (mag.physics.Term_Contact_Liquid(om.phy) == false)
            {
                mag.physics.Gravity_Run						(ref om.phy, speeds.gravity, speeds.fall_limit);
            }
        }
    }



    /// <summary>
    /// Restarts the quack countdown with a fresh 5 to 20 second duration; it does not play a sound
    /// itself.
    /// </summary>
    private void					Sound_Reset					()
    {
        Zero							(ref __sound.timer);
        Set								(ref __sound.time, Random.Range(__sound.times.min, __sound.times.max));
    }
    /// <summary>
    /// Plays a quack each time the sound timer reports it has run out.
    /// </summary>
    private void					Sound_Run					()
    {
        if (Term_Timer(ref __sound.timer, __sound.time, true) == true) Sound_Random	();
    }
    /// <summary>
    /// Plays a sound only when the camera check accepts the duck's world position, so unseen ducks
    /// stay quiet.
    /// </summary>
    private void					Sound_Random				()
    {
        if(mag.camera.Term__Display(om.phy.position.world, display_Offset_Standard) == true)
        {
            // Unity's integer Random.Range excludes 3, so each of the three calls has an equal
            // chance.
            int	N				= Random.Range(0, 3);
            switch (N)
            {
                case 0:			mag.sound.Duck_A		();	break;
                case 1:			mag.sound.Duck_B		();	break;
                case 2:			mag.sound.Duck_C		();	break;
            }
        }
    }



    /// <summary>
    /// Sets the sheet and the animation range for sprite slot 0, always from step 1 to Step, with
    /// Interval as the frame time.
    /// </summary>
    private void					_Sprite_Set					(string Sprite_Name, int Step, float Interval)
    {
        // Sprite_Name is the state suffix and sprite_Name the kind prefix; for a walk this builds
        // the prefix plus str_Walk, with 6 frames at 0.1 s.
        Sprite_Set							(ref om.sprites[0], ref om.sprite_Names[0], sprite_Name + Sprite_Name, ref sprite.step_Min, 1, ref sprite.step_Max, Step, ref sprite.step, ref sprite.timer, ref sprite.time, Interval);
    }
    /// <summary>
    /// Changes only the sheet name; a frame is shown only after _Sprite_Refresh is called.
    /// </summary>
    private void					_Sprite_Name_Set			(string Sprite_Name)
    {
        om.sprite_Names[0]					= sprite_Name + Sprite_Name;
    }
    /// <summary>
    /// The default step of 0 is passed straight to Sprite_Refresh; the idle and water poses use it.
    /// </summary>
    private void					_Sprite_Refresh				(int Step = 0)
    {
        Sprite_Refresh						(ref om.sprites[0], om.sprite_Names[0], Step);
    }
    /// <summary>
    /// Steps the walk and swim animation within step_Min to step_Max, paced by sprite.timer and
    /// sprite.time.
    /// </summary>
    private void					_Sprite_Loop				()
    {
        Sprite_Loop							(ref sprite.timer, sprite.time, ref sprite.step, sprite.step_Min, sprite.step_Max, ref om.sprites[0], om.sprite_Names[0]);
    }



    /// <summary>
    /// True only while swimming with om's middle under water, as reported by
    /// Term_New_Middle_Under_Water; every other state gives false.
    /// </summary>
    private bool					Term_Water_Float			()
    {
        if (om.state == states.id.swim && om.Term_New_Middle_Under_Water() == true)
        {
            return true;
        }
        return false;
    }
}
