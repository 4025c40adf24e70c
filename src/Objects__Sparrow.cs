/*
 * Drives one sparrow's behaviour each frame: a small state machine moves it between idle, hopping,
 * pecking, swimming and flying, and a physics pass can force state changes from contact with
 * floor, liquid or a horizontal border. `Init` must run first, because it assigns the state ids,
 * builds the physics body and picks the colours that every later call relies on. `_Update` runs
 * state logic, then physics, then saves the position and ticks the sound timer. While carried,
 * only the wing animation runs. Four sprite slots are shared through `om`: inside, outside back,
 * outside front and eyes, whose order changes only on one fly frame.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class Objects__Sparrow : MyBehaviour
{
	public Manager mag;
	public Objects__Main om;
	
	/// <summary>
	/// Sub-step of the current state; jump uses 0/1 and eat uses 0 to 3.
	/// </summary>
	[NonSerialized] public int step;
	
	/// <summary>
	/// Shared by every state as the elapsed time, measured against `time`; each state entry resets
	/// or re-randomises the pair.
	/// </summary>
	[NonSerialized] public float timer;
	[NonSerialized] public float time;
	
	
	
	public class Display
	{
		public readonly int offset = 10;
		
		public Display () {}
	}
	
	public Display display = new Display ();
	
	
	
	public class States
	{
		public class Id
		{
			public int idle;
			public int jump;
			public int eat;
			public int swim;
			public int fly;
			
			public Id () {}
		}
		
		public class Idle
		{
			public class Times
			{
				public readonly float min = 0.5f;
				public readonly float max =   3f;
				
				public Times () {}
			}
			public Times times = new Times ();
			
			public Idle () {}
		}
		
		public class Jump
		{
			public class Numbers
			{
				public readonly int min = 1;
				public readonly int max = 3;
				
				public Numbers () {}
			}
			public Numbers numbers = new Numbers ();
			
			/// <summary>
			/// Hops done so far in this jump, counted up to `number_Max`, which is drawn from 1 to
			/// 3.
			/// </summary>
			public int number;
			public int number_Max;
			
			public class Speeds
			{
				public class X
				{
					public readonly float min = 10f;
					public readonly float max = 20f;
					
					public X () {}
				}
				public X x = new X ();
				
				public Speeds () {}
			}
			public Speeds speeds = new Speeds ();
			
			public float speed_X;
			
			public class Distances
			{
				public readonly float y = 1f;
				
				public Distances () {}
			}
			public Distances distances = new Distances ();
			
			public class Times
			{
				public readonly float jump     = 0.15f;
				public readonly float interval = 0.05f;
				
				public Times () {}
			}
			public Times times = new Times ();
			
			/// <summary>
			/// Built by `Init_State_Jump` from the values above rather than serialized, so changing
			/// them reshapes the hop.
			/// </summary>
			public AnimationCurve anim_Y;
			
			public Jump () {}
		}
		
		public class Eat
		{
			public class Numbers
			{
				public readonly int min = 1;
				public readonly int max = 3;
				
				public Numbers () {}
			}
			public Numbers numbers = new Numbers ();
			
			/// <summary>
			/// Pecks done so far in this eat, counted up to `number_Max`.
			/// </summary>
			public int number;
			public int number_Max;
			
			public class Times
			{
				public readonly float min = 0.1f;
				public readonly float max =   2f;
				
				public Times () {}
			}
			public Times times = new Times ();
			
			public class Sprite
			{
				public readonly float interval = 0.075f;
				
				public Sprite () {}
			}
			public Sprite sprite = new Sprite ();
			
			public Eat () {}
		}
		
		public class Swim
		{
			public class Speeds
			{
				public class X
				{
					public readonly float min =  0f;
					public readonly float max = 20f;
					
					public X () {}
				}
				public X x = new X ();
				
				public class Y
				{
					public readonly float min = 40f;
					public readonly float max = 60f;
					
					public Y () {}
				}
				public Y y = new Y ();
				
				public Speeds () {}
			}
			public Speeds speeds = new Speeds ();
			
			public class Times
			{
				public readonly float min = 1f;
				public readonly float max = 3f;
				
				public Times () {}
			}
			public Times times = new Times ();
			
			public Swim () {}
		}
		
		public class Fly
		{
			public class States
			{
				public int fall;
				public int forward;
				public int _throw;
				
				public States () {}
			}
			public States states = new States ();
			
			/// <summary>
			/// Sub-state of flying; holds one of the three ids in `states`, which are assigned in
			/// `Init_State_Fly`.
			/// </summary>
			public int state;
			
			public class Speeds
			{
				public class Vertical
				{
					public class X
					{
						public readonly float min =  0f;
						public readonly float max = 20f;
						
						public X () {}
					}
					public X x = new X ();
					
					public Vertical () {}
				}
				public Vertical vertical = new Vertical ();
				
				public class Forward
				{
					public class X
					{
						public readonly float min = 40f;
						public readonly float max = 60f;
						
						public X () {}
					}
					public X x = new X ();
					
					public class Y
					{
						public readonly float min =  10f;
						public readonly float max = 150f;
						
						public Y () {}
					}
					public Y y = new Y ();
					
					public Forward () {}
				}
				public Forward forward = new Forward ();
				
				public Speeds () {}
			}
			public Speeds speeds = new Speeds ();
			
			public class Times
			{
				public readonly float min =  1f;
				public readonly float max = 10f;
				
				public Times () {}
			}
			public Times times = new Times ();
			
			public class Sprite
			{
				/// <summary>
				/// Used as the step argument to `_Sprite_Set` for both flying and swimming.
				/// </summary>
				public readonly int step = 3;
				
				public class Interval
				{
					/// <summary>
					/// `_1` is the wing frame time for every frame except frame 2, which uses the
					/// shorter `_2` (see `State_Fly_Sprite_Run`).
					/// </summary>
					public readonly float _1 = 0.075f;
					public readonly float _2 =  0.05f;
					
					public Interval () {}
				}
				public Interval interval = new Interval ();
				
				public Sprite () {}
			}
			public Sprite sprite = new Sprite ();
			
			public Fly () {}
		}
		
		public class _Throw
		{
			/// <summary>
			/// Multiplies the horizontal speed when thrown, e.g. 40 becomes 10.
			/// </summary>
			public readonly float speed_Down_Rate = 0.25f;
			
			public _Throw () {}
		}
		
		public Id id = new Id ();
		
		public Idle idle = new Idle ();
		public Jump jump = new Jump ();
		public Eat   eat = new Eat   ();
		public Swim swim = new Swim ();
		public Fly   fly = new Fly   ();
		
		public _Throw _throw = new _Throw ();
		
		public States () {}
	}
	
	public States states = new States ();
	
	
	
	public class Sprite
	{
		public class Position
		{
			/// <summary>
			/// Pivot heights for `PosSetY`: 4 on the ground or flying, 3 while carried.
			/// </summary>
			public readonly int standard = 4;
			public readonly int carry    = 3;
			
			public Position () {}
		}
		
		public class _Color
		{
			public class Outside
			{
				public Color back;
				public Color front;
				
				public Outside () {}
			}
			
			public Color eyes;
			public Color inside;
			public Outside outside = new Outside ();
			
			public _Color () {}
		}
		
		public int step;
		public int step_Min;
		public int step_Max;
		
		public float timer;
		public float time;
		
		public Position position = new Position ();
		
		public _Color _color = new _Color ();
		
		public Sprite () {}
	}
	
	public Sprite sprite = new Sprite ();
	
	private string sprite_Name = "Objects_Sparrow";
	
	
	
	public class Size
	{
		public readonly float width = 5f;
		public readonly float height = 7f;
		
		public Size () {}
	}
	
	public Size size = new Size ();
	
	public class Speeds
	{
		/// <summary>
		/// `heading` and `fall` have no initialiser, so they stay at 0f; `fall` is what
		/// `Physics_After` passes on.
		/// </summary>
		public readonly float heading;
		public readonly float fall;
		/// <summary>
		/// Gravity accelerates downward at 50 per second until the vertical speed reaches -50, as
		/// passed to `Gravity_Run`.
		/// </summary>
		public readonly float fall_limit = -50f;
		public readonly float gravity    =  50f;
		
		public Speeds () {}
	}
	
	public Speeds speeds = new Speeds ();
	
	public class _Sound
	{
		public class Times
		{
			public readonly float min =  5f;
			public readonly float max = 20f;
			
			public Times () {}
		}
		public Times times = new Times ();
		
		public float timer;
		public float time;
		
		public _Sound () {}
	}
	
	public _Sound _sound = new _Sound ();
	
	
	
	public void Init (int Direction)
	{
		// The manager must be taken from `om` before any other step, since state ids and physics
		// both read from it.
		mag = om.mag;
		
		// State ids and fly sub-state ids must exist before `State_Idle`, which compares and
		// stores them.
		Init_State ();
		Init_State_Jump ();
		Init_State_Fly ();
		
		// The physics body is built before anything writes `om.phy.speed` or reads
		// `om.phy.direction`.
		Init_Physics ();
		
		Init_Sprite ();
		
		
		{
			// Offsets the effect by half the body height: 7 / 2 = 3.5.
			Set (ref om._effect.position_Y_Offset, MyExtension.Half (size.height));
		}
		
		
		om.Direction_Init (Direction);
		
		State_Idle ();
		
		Sound_Reset ();
	}
	
	/// <summary>
	/// Sets the base sprite layers and colours, with outside colours chosen by kind; a kind not
	/// listed leaves both outside colours at their default value.
	/// </summary>
	private void Init_Sprite ()
	{
		int _Kind_Id = om.kind_Id;
		
		State_Position_Standard ();
		
		Trues (om.objs, 0, 0);
		om._Sprites_Depth (_Sprite.depth.objects_Back);
		
		Set (ref sprite._color.eyes, _Palette.black);
		Set (ref sprite._color.inside, _Palette._brown.a._1);
		
		if (_Kind_Id == _Objects.id.animal.sparrow.brown)
		{
			Init_Sprite_(_Palette._brown.b._3, _Palette._brown.b._1);
		}
		else if (_Kind_Id == _Objects.id.animal.sparrow.red)
		{
			Init_Sprite_(_Palette._red._3, _Palette._red._1);
		}
		else if (_Kind_Id == _Objects.id.animal.sparrow.orange_A)
		{
			Init_Sprite_(_Palette._orange.a._3, _Palette._orange.a._1);
		}
		else if (_Kind_Id == _Objects.id.animal.sparrow.orange_B)
		{
			Init_Sprite_(_Palette._orange.b._3, _Palette._orange.b._1);
		}
		else if (_Kind_Id == _Objects.id.animal.sparrow.green)
		{
			Init_Sprite_(_Palette._green.b._3, _Palette._green.b._1);
		}
		else if (_Kind_Id == _Objects.id.animal.sparrow.greenblue)
		{
			Init_Sprite_(_Palette._greenblue._3, _Palette._greenblue._1);
		}
		else if (_Kind_Id == _Objects.id.animal.sparrow.blue)
		{
			Init_Sprite_(_Palette._blue.b._3, _Palette._blue.b._1);
		}
		else if (_Kind_Id == _Objects.id.animal.sparrow.purple)
		{
			Init_Sprite_(_Palette._purple.b._2, _Palette._purple.b._0_5);
		}
		else if (_Kind_Id == _Objects.id.animal.sparrow.pink)
		{
			Init_Sprite_(_Palette._pink.b._2, _Palette._pink.b._0_5);
		}
		else if (_Kind_Id == _Objects.id.animal.sparrow.grey)
		{
			Init_Sprite_(_Palette._grey._60, _Palette._grey._30);
		}
		else if (_Kind_Id == _Objects.id.animal.sparrow.black)
		{
			Init_Sprite_(_Palette._grey._80, _Palette._grey._50);
		}
	}
	
	private void Init_Sprite_ (Color Color_1, Color Color_2)
	{
		Set (ref sprite._color.outside.back,  Color_1);
		Set (ref sprite._color.outside.front, Color_2);
	}
	
	public void _Update ()
	{
		if (om.Term_Update ())
		{
			if (om.Term_Is_Display (false))
			{
				// Runs before `State_Update`, which adds into `om.phy.speed.add` each frame during
				// a hop, so the added value belongs only to the current frame.
				om.Speed_Add_Zero ();
				
				
				// State logic runs before physics, so a state change made by a physics contact in
				// `Physics_State_Renew` takes effect on the next frame.
				State_Update ();
				
				Physics ();
				
				om.Position_Save (false);
				
				
				Sound_Run ();
			}
			else
			{
				// Off screen the bird skips state, physics and sound entirely and only checks
				// whether it should be removed.
				om.Display_Outside_Check_Remove ();
			}
		}
		else if (om.Term_Carry ())
		{
			// While carried, only the wing animation advances; the state and physics stay as they
			// were.
			State_Carry_Update ();
		}
	}
	
	//State
	
	private void Init_State ()
	{
		// `Order` receives the same counter by reference each time, so the call order decides
		// which id each state gets, starting from the manager's standard id.
		int _State_Id = mag.objects.__state._id.standard;
		
		Order (ref _State_Id, ref states.id.idle);
		Order (ref _State_Id, ref states.id.jump);
		Order (ref _State_Id, ref states.id.eat);
		Order (ref _State_Id, ref states.id.swim);
		Order (ref _State_Id, ref states.id.fly);
	}
	
	private void State_Update ()
	{
		if (om.state == states.id.idle)
		{
			State_Idle_Update ();
		}
		else if (om.state == states.id.jump)
		{
			State_Jump_Update ();
		}
		else if (om.state == states.id.eat)
		{
			State_Eat_Update ();
		}
		else if (om.state == states.id.swim)
		{
			State_Swim_Update ();
		}
		else if (om.state == states.id.fly)
		{
			State_Fly_Update ();
		}
	}
	
	private void State_Set (int State)
	{
		Set (ref om.state, State);
		
		// Every state change resets the pivot to height 4, so a state left mid-hop or after
		// carrying never keeps a raised or lowered sprite.
		State_Position_Standard ();
	}
	
	private void State_Position_Standard ()
	{
		PosSetY (om.pivot, sprite.position.standard);
	}
	
	public void State_Idle ()
	{
		State_Set (states.id.idle);
		State_Idle_Sprite ();
		
		
		// Waits a random 0.5 to 3 seconds before `State_Idle_Update` picks the next state.
		om.Timer_Random (ref timer, ref time, states.idle.times.min, states.idle.times.max);
	}
	
	private void State_Idle_Sprite ()
	{
		// Slots: 0 inside, 1 outside back, 2 outside front, 3 eyes; `_Sprite_Color` relies on this
		// order.
		om.sprite_Names[0] = sprite_Name + str_Inside;
		om.sprite_Names[1] = sprite_Name + str_Outside + str_Back;
		om.sprite_Names[2] = sprite_Name + str_Outside + str_Front;
		om.sprite_Names[3] = sprite_Name + str_Eyes;
		Strings_Add (ref om.sprite_Names, str_Idle, 0, 0);
		
		_Sprite_Refresh_Array ();
		_Sprite_Color (sprite._color.inside, sprite._color.outside.back, sprite._color.outside.front);
	}
	
	private void State_Idle_Update ()
	{
		if (Term_Timer (ref timer, time))
		{
			// `Random.Range` with ints excludes the upper bound, giving 0 to 99: 0–39 jump (40%),
			// 40–79 eat (40%), 80–99 fly forward (20%), with a random facing for jump and fly.
			int _Random = Random.Range (0, 100);
			
			if (_Random < 40)
			{
				State_Jump (true);
			}
			else if (_Random < 80)
			{
				State_Eat ();
			}
			else
			{
				State_Fly (states.fly.states.forward, true);
			}
		}
	}
	
	
	private void Init_State_Jump ()
	{
		// One hop over 0.15 seconds: pivot height 4 at 0s, 4 + 1 = 5 at 0.075s, back to 4 at
		// 0.15s.
		states.jump.anim_Y = new AnimationCurve
		(
			new Keyframe (0f,                 sprite.position.standard),
			new Keyframe (states.jump.times.jump / 2, sprite.position.standard + states.jump.distances.y),
			new Keyframe (states.jump.times.jump,     sprite.position.standard)
		);
	}
	
	/// <summary>
	/// Starts a run of 1 to 3 hops at a single horizontal speed of 10 to 20 in the facing
	/// direction; the sprite set is the idle one.
	/// </summary>
	private void State_Jump (bool Is_Direction = false)
	{
		State_Set (states.id.jump);
		
		if (Is_Direction)
		{
			om.Direction_Random ();
		}
		
		Set (ref step, 0);
		Set (ref timer, 0f);
		
		// Multiplying by `direction` gives the speed its sign, so a bird facing the other way
		// moves with the negated value.
		om.phy.speed.x = Random.Range (states.jump.speeds.x.min, states.jump.speeds.x.max) * om.phy.direction;
		
		Set (ref states.jump.number, 0);
		// The +1 is needed because the int overload excludes the maximum; this draws 1, 2 or 3.
		states.jump.number_Max = Random.Range (states.jump.numbers.min, states.jump.numbers.max + 1);
		
		State_Idle_Sprite ();
	}
	
	private void State_Jump_Update ()
	{
		if (step == 0)
		{
			timer += Time.deltaTime;
			
			PosSetY (om.pivot, states.jump.anim_Y.Evaluate (timer));
			
			// Horizontal movement is added only during the airborne part (step 0), so the bird
			// stays in place during the pause between hops.
			om.phy.speed.add.x += MyExtension.TiMe(om.phy.speed.x);
			
			if (timer >= states.jump.times.jump)
			{
				// Subtracting the hop length instead of zeroing keeps the overshoot, and that
				// leftover counts toward the 0.05s pause in step 1.
				timer -= states.jump.times.jump;
				
				states.jump.number++;
				
				if (states.jump.number < states.jump.number_Max)
				{
					step++;
				}
				else
				{
					// After the last hop: 40% idle, 40% eat, 20% fly forward with a random facing.
					int _Random = Random.Range (0, 100);
					
					if (_Random < 40)
					{
						State_Idle ();
					}
					else if (_Random < 80)
					{
						State_Eat ();
					}
					else
					{
						State_Fly (states.fly.states.forward, true);
					}
				}
			}
		}
		else if (step == 1)
		{
			// Pause between hops; going back to step 0 starts the next hop with the curve
			// evaluated from the carried-over timer.
			if (Term_Timer (ref timer, states.jump.times.interval))
			{
				step--;
			}
		}
	}
	
	private void State_Jump_Wall ()
	{
		// Hitting a horizontal border mid-jump gives four equal outcomes (25% each): stop, turn
		// and jump, eat in place, or turn and eat.
		int _Random = Random.Range (0, 4);
		
		if (_Random == 0)
		{
			State_Idle ();
		}
		else if (_Random == 1)
		{
			om.Direction_Change ();
			// Called without a direction flag, so the turn made just above is kept.
			State_Jump ();
		}
		else if (_Random == 2)
		{
			State_Eat ();
		}
		else if (_Random == 3)
		{
			om.Direction_Change ();
			State_Eat ();
		}
	}
	
	
	
	private void State_Eat ()
	{
		State_Set (states.id.eat);
		// Sets up the sprite frame range and the 0.075s frame interval before the names are built
		// and the first frame is refreshed.
		_Sprite_Set (1, states.eat.sprite.interval);
		State_Eat_Sprite ();
		_Sprite_Refresh_Array (sprite.step);
		
		
		Zero (ref step);
		// The first peck starts after a random 0.1 to 2 seconds.
		om.Timer_Random (ref timer, ref time, states.eat.times.min, states.eat.times.max);
		
		Zero (ref states.eat.number);
		// Draws 1 to 3 pecks; the +1 is needed for the same exclusive upper bound as the jump.
		states.eat.number_Max = Random.Range (states.eat.numbers.min, states.eat.numbers.max + 1);
	}
	
	private void State_Eat_Sprite ()
	{
		int _ = 0;
		
		//Inside.
		om.sprite_Names[_] = sprite_Name + str_Inside; _++;
		
		//Outside.
		om.sprite_Names[_] = sprite_Name + str_Outside + str_Back;  _++;
		om.sprite_Names[_] = sprite_Name + str_Outside + str_Front; _++;
		
		//Eyes.
		om.sprite_Names[_] = sprite_Name + str_Eyes; _++;
		
		// Adds the eat suffix to all four names, which are then refreshed with a frame number by
		// the callers.
		Strings_Add (ref om.sprite_Names, str_Eat, 0, 0);
		_Sprite_Color (sprite._color.inside, sprite._color.outside.back, sprite._color.outside.front);
	}
	
	/// <summary>
	/// Pecking cycle: step 0 waits the random delay and shows the next frame; step 1 waits one
	/// frame time, returns to frame 1 and counts a peck; step 2 shows the lowered frame again and
	/// returns to step 1; step 3 waits, then leaves.
	/// </summary>
	private void State_Eat_Update ()
	{
		if (step == 0)
		{
			// `Term_Timer_Step` receives `step` by reference, and the next branch expects it to be
			// 1 after this wait.
			if (Term_Timer_Step (ref step, ref timer, time))
			{
				sprite.step++;
				_Sprite_Refresh_Array (sprite.step);
			}
		}
		else if (step == 1)
		{
			if (Term_Timer (ref sprite.timer, sprite.time))
			{
				// Frame 1 is restored after every peck, so the next peck always starts from the
				// same frame.
				sprite.step = 1;
				_Sprite_Refresh_Array (sprite.step);
				
				states.eat.number++;
				
				if (states.eat.number < states.eat.number_Max)
				{
					step++;
				}
				else
				{
					// All pecks are done; step 3 waits a fresh random 0.1 to 2 seconds before
					// choosing the next state.
					step = 3;
					om.Timer_Random (ref timer, ref time, states.eat.times.min, states.eat.times.max);
				}
			}
		}
		else if (step == 2)
		{
			if (Term_Timer (ref sprite.timer, sprite.time))
			{
				step--;
				
				sprite.step++;
				_Sprite_Refresh_Array (sprite.step);
			}
		}
		else if (step == 3)
		{
			if (Term_Timer (ref timer, time))
			{
				// 40% idle, 40% jump with a random facing, 20% fly forward keeping the current
				// facing.
				int _Random = Random.Range (0, 100);
				
				if (_Random < 40)
				{
					State_Idle ();
				}
				else if (_Random < 80)
				{
					State_Jump (true);
				}
				else
				{
					State_Fly (states.fly.states.forward);
				}
			}
		}
	}
	
	/// <summary>
	/// Also called by `Physics_State_Renew` when the bird touches liquid; it reuses the fly sprite
	/// settings, so swimming shows the wing animation.
	/// </summary>
	public void State_Swim (bool Is_Direction = false)
	{
		State_Set (states.id.swim);
		if (Is_Direction) om.Direction_Random ();
		
		om.phy.speed.x = Random.Range (states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
		// The vertical speed of 40 to 60 is set only on entry; later timer ticks change only the
		// horizontal speed.
		om.phy.speed.y = Random.Range (states.swim.speeds.y.min, states.swim.speeds.y.max);
		
		_Sprite_Set (states.fly.sprite.step, states.fly.sprite.interval._1);
		State_Fly_Sprite_Set (sprite.step);
		
		
		om.Timer_Random (ref timer, ref time, states.swim.times.min, states.swim.times.max);
	}
	
	private void State_Swim_Update ()
	{
		om.Speed_Add_Timer ();
		State_Fly_Sprite_Run ();
		
		if (Term_Timer (ref timer, time))
		{
			om.Direction_Random ();
			om.phy.speed.x = Random.Range (states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
			// Only `time` is redrawn here; `timer` is not reset after the timer fires.
			time = Random.Range (states.swim.times.min, states.swim.times.max);
		}
	}
	
	
	
	private void Init_State_Fly ()
	{
		int _Fly_State = 0;
		
		// Fly sub-state ids start from 0: fall, forward, then throw, in this order.
		Order (ref _Fly_State, ref states.fly.states.fall);
		Order (ref _Fly_State, ref states.fly.states.forward);
		Order (ref _Fly_State, ref states.fly.states._throw);
	}
	
	/// <summary>
	/// Fall sets a slow drift of 0 to 20 with no vertical speed and a 1 to 10 second redirect
	/// timer; forward sets 40 to 60 horizontally and 10 to 150 upward; throw sets neither and keeps
	/// whatever speed the bird already has.
	/// </summary>
	public void State_Fly (int State, bool Is_Direction = false)
	{
		State_Set (states.id.fly);
		if (Is_Direction) om.Direction_Random ();
		
		Set (ref states.fly.state, State);
		
		if (states.fly.state == states.fly.states.fall)
		{
			om.phy.speed.x = Random.Range (states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction;
			Set (ref om.phy.speed.y, 0f);
			
			om.Timer_Random (ref timer, ref time, states.fly.times.min, states.fly.times.max);
		}
		else if (states.fly.state == states.fly.states.forward)
		{
			om.phy.speed.x = Random.Range (states.fly.speeds.forward.x.min, states.fly.speeds.forward.x.max) * om.phy.direction;
			om.phy.speed.y = Random.Range (states.fly.speeds.forward.y.min, states.fly.speeds.forward.y.max);
		}
		
		_Sprite_Set (states.fly.sprite.step, states.fly.sprite.interval._1);
		State_Fly_Sprite_Set (sprite.step);
	}
	
	private void State_Fly_Sprite_Set (int Step)
	{
		// On frame 1 the outside layers move to slots 0 and 1 and inside goes to slot 2, so the
		// colours are passed in the same swapped order to stay matched to their layers.
		if (Step == 1)
		{
			//Outside | Inside | Eyes | Fly.
			om.sprite_Names[0] = sprite_Name + str_Outside + str_Back;
			om.sprite_Names[1] = sprite_Name + str_Outside + str_Front;
			om.sprite_Names[2] = sprite_Name + str_Inside;
			
			_Sprite_Color (sprite._color.outside.back, sprite._color.outside.front, sprite._color.inside);
		}
		else
		{
			//Inside | Outside | Eyes | Fly.
			om.sprite_Names[0] = sprite_Name + str_Inside;
			om.sprite_Names[1] = sprite_Name + str_Outside + str_Back;
			om.sprite_Names[2] = sprite_Name + str_Outside + str_Front;
			
			_Sprite_Color (sprite._color.inside, sprite._color.outside.back, sprite._color.outside.front);
		}
		om.sprite_Names[3] = sprite_Name + str_Eyes;
		Strings_Add (ref om.sprite_Names, str_Fly, 0, 0);
		
		
		// Slots 0 to 2 are refreshed with the current wing frame; the eyes in slot 3 are refreshed
		// on their own without a frame number.
		Sprites_Refresh (ref om.sprites, om.sprite_Names, Step, 0, 2);
		Sprite_Refresh (ref om.sprites[3], om.sprite_Names[3]);
	}
	
	private void State_Fly_Update ()
	{
		om.Speed_Add_Timer ();
		State_Fly_Sprite_Run ();
		
		// Only the fall sub-state changes direction over time; forward and throw keep their
		// initial speed until physics changes state.
		if (states.fly.state == states.fly.states.fall)
		{
			if (Term_Timer (ref timer, time))
			{
				om.Direction_Random ();
				om.phy.speed.x = Random.Range (states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction;
				time = Random.Range (states.fly.times.min, states.fly.times.max);
			}
		}
	}
	
	private void State_Fly_Sprite_Run ()
	{
		// When the looping frame timer fires, the next frame gets its own time: frame 2 lasts
		// 0.05s and every other frame lasts 0.075s.
		if (Term_Timer_Step_Loop (ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time))
		{
			if (sprite.step == 2)
			{
				Set (ref sprite.time, states.fly.sprite.interval._2);
			}
			else
			{
				Set (ref sprite.time, states.fly.sprite.interval._1);
			}
			State_Fly_Sprite_Set (sprite.step);
		}
	}
	
	private void State_Fly_Grounded ()
	{
		// On landing from flight: 50% idle, 50% jump keeping the current facing.
		int _Random = Random.Range (0, 2);
		
		if (_Random == 0)
		{
			State_Idle ();
		}
		else if (_Random == 1)
		{
			State_Jump ();
		}
	}
	
	private void State_Fly_Wall ()
	{
		// Turns the facing and reverses the horizontal speed together, so the bird keeps its speed
		// but flies back away from the border.
		om.Direction_Change ();
		om.phy.speed.x = MyExtension.Opposite (om.phy.speed.x);
	}
	
	
	
	public void State_Carry ()
	{
		// Lowers the pivot to 3 while held; `State_Pick_Down` or `State_Throw` restores it to 4.
		PosSetY (om.pivot, sprite.position.carry);
		
		_Sprite_Set (states.fly.sprite.step, states.fly.sprite.interval._1);
		State_Fly_Sprite_Set (sprite.step);
		
		// Restarts the random 5 to 20 second call timer and plays a call at once.
		Sound_Reset ();
		Sound_Random ();
	}
	
	private void State_Carry_Update ()
	{
		State_Fly_Sprite_Run ();
	}
	
	
	
	public void State_Pick_Down ()
	{
		PosSetY (om.pivot, sprite.position.standard);
		
		State_Idle ();
	}
	
	public void State_Throw ()
	{
		PosSetY (om.pivot, sprite.position.standard);
		
		// The throw sub-state leaves the speed unchanged, so the speed from the throw is kept and
		// its horizontal part is then scaled by 0.25.
		State_Fly (states.fly.states._throw);
		om.phy.speed.x = om.phy.speed.x * states._throw.speed_Down_Rate;
		
		Sound_Reset ();
		Sound_Random ();
	}
	
	
	
	private void Init_Physics ()
	{
		// Creates the 5 × 7 body at the origin, using the pivot type stored for this kind.
		mag.physics._New
		(
			ref om.phy,
			Vector2.zero,
			size.width,
			size.height,
			_Objects.objects[om.kind_Id].position_Pivot_Type
		);
	}
	
	
	private void Physics ()
	{
		om.Physics_Prev ();
		
		// The liquid, speed limit, slope, collision and state steps run only when `Term_Physics`
		// holds, but gravity in `Physics_Update` runs on every displayed frame.
		if (om.Term_Physics ())
		{
			om.Physics_Prev_Liquid ();
			mag.physics.Liquid_Speed_Offset (ref om.phy);
			om.Physics_Speed_Limit ();
			
			// Slope handling is applied only while jumping, and it must come before the collision
			// check.
			Physics_Slope ();
			om.Physics_Check ();
			Physics_After ();
			
			Physics_State_Renew ();
		}
		
		Physics_Update ();
	}
	
	private void Physics_Slope ()
	{
		if (om.state == states.id.jump)
		{
			mag.physics.Slope (ref om.phy, true);
		}
	}
	
	private void Physics_After ()
	{
		om.Term__Speed_Y__Heading (speeds.fall);
	}
	
	/// <summary>
	/// The checks are in priority order, and each `return` skips the rest for this frame: entering
	/// liquid, leaving liquid, losing the floor while grounded, landing while flying, then hitting
	/// a horizontal border.
	/// </summary>
	private void Physics_State_Renew ()
	{
		om.Term_Effect_Liquid_In ();
		om.Term_Effect_Liquid_Out ();
		
		//state
		if (mag.physics.Term_Contact_Liquid (om.phy))
		{
			if (om.state != states.id.swim)
			{
				State_Swim ();
				return;
			}
		}
		else
		{
			if (om.state == states.id.swim)
			{
				// Leaving liquid while swimming always switches to forward flight with a random
				// facing.
				State_Fly (states.fly.states.forward, true);
				return;
			}
		}
		
		if (om.state == states.id.idle || om.state == states.id.jump || om.state == states.id.eat)
		{
			if (!om.phy.contact.bottom)
			{
				// Idle, jump or eat with no floor below starts a fall with no upward speed.
				State_Fly (states.fly.states.fall);
				return;
			}
		}
		
		// The liquid check keeps a bird floating in liquid from counting as landed.
		if (om.state == states.id.fly && !mag.physics.Term_Contact_Liquid (om.phy) && om.phy.contact.bottom)
		{
			State_Fly_Grounded ();
			return;
		}
		
		if (mag.physics.Term_Movement_Border_Horizontal (om.phy))
		{
			if (om.state == states.id.jump)
			{
				State_Jump_Wall ();
			}
			else if (om.state == states.id.fly)
			{
				State_Fly_Wall ();
			}
			return;
		}
	}
	
	private void Physics_Update ()
	{
		Gravity ();
	}
	
	
	private void Gravity ()
	{
		// No gravity is applied while standing on a floor or touching liquid, so swimming depends
		// only on the speeds set in `State_Swim`.
		if (!om.phy.contact.bottom && !mag.physics.Term_Contact_Liquid (om.phy))
		{
			mag.physics.Gravity_Run (ref om.phy, speeds.gravity, speeds.fall_limit);
		}
	}
	
	
	
	private void Sound_Reset ()
	{
		Zero (ref _sound.timer);
		// Picks the next call delay as a random float from 5 to 20 seconds.
		Set (ref _sound.time, Random.Range (_sound.times.min, _sound.times.max));
	}
	
	private void Sound_Run ()
	{
		if (Term_Timer (ref _sound.timer, _sound.time))
		{
			Sound_Random ();
		}
	}
	
	private void Sound_Random ()
	{
		// A call is played only if the camera check passes for the bird's world position;
		// otherwise this tick is silent.
		if (mag.camera.Term__Display (om.phy.position.world, display_Offset_Standard))
		{
			// Four equal outcomes, one for each bird call.
			int _Random = Random.Range (0, 4);
			
			if (_Random == 0)
			{
				mag.sound.Bird_A ();
			}
			else if (_Random == 1)
			{
				mag.sound.Bird_B ();
			}
			else if (_Random == 2)
			{
				mag.sound.Bird_C ();
			}
			else if (_Random == 3)
			{
				mag.sound.Bird_D ();
			}
		}
	}
	
	
	
	private void _Sprite_Set (int Step, float Interval)
	{
		// The lowest frame is always 1; `Step` and `Interval` give the rest of the range and the
		// frame time for `Term_Timer_Step_Loop`.
		Sprite_Set (ref sprite.step_Min, 1, ref sprite.step_Max, Step, ref sprite.step, ref sprite.timer, ref sprite.time, Interval);
	}
	
	private void _Sprite_Refresh_Array (int Step = 0)
	{
		Sprites_Refresh (ref om.sprites, om.sprite_Names, Step, 0, 0);
	}
	
	/// <summary>
	/// The first three slots take the colours in the order given, so callers must match the order
	/// of the names they just built; slot 3 always takes the eye colour.
	/// </summary>
	private void _Sprite_Color (Color Color_1, Color Color_2, Color Color_3)
	{
		Sprite_Color (ref om.sprites[0], Color_1);
		Sprite_Color (ref om.sprites[1], Color_2);
		Sprite_Color (ref om.sprites[2], Color_3);
		Sprite_Color (ref om.sprites[3], sprite._color.eyes);
	}
}
