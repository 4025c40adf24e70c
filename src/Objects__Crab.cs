/*
 * Runs a crab as a state machine on top of a shared Objects__Main instance (om), which holds its
 * physics body, sprites and current state id. Init must run first: it copies the manager from om,
 * numbers the states, creates the physics body, builds and tints the sprites, then enters idle.
 * Each _Update call runs the current state's update and then Physics, where liquid, slope and
 * border checks can switch state in Physics_State_Renew before friction and gravity run. While
 * carried, only the sprite animation advances. States pick their successors from random rolls and
 * from the timer and time fields they share.
 */
using UnityEngine;
//////////////////////////////////////////////////
public class Objects__Crab : MyBehaviour
{
	////////////////////////////////////////////////// Inspector
	public Manager mag;
	public Objects__Main om;

	/// <summary>
	/// Sub-phase counter for claw (0 waits to raise, 1 waves the claw, 2 waits) and shrink (0
	/// tumbles, 1 spins upright); each of those entry methods resets it to 0.
	/// </summary>
	[System.NonSerialized] public int					step;
	/// <summary>
	/// timer and time form the countdown for the current state. Every entry method resets them, so
	/// switching state drops whatever time the old state had left.
	/// </summary>
	[System.NonSerialized] public float					timer;
	[System.NonSerialized] public float							time;


	public class Display
	{
		public readonly int			offset = 10;
	}
	public Display					display = new Display();


	//////////////////////////////////////////////////
	public class States
	{
		/// <summary>
		/// Init_State assigns these from a running counter. Until then every field is 0 by default,
		/// so all six ids compare equal.
		/// </summary>
		public class Id
		{
			public int								idle;
			public int								walk;
			public int								claw;
			public int								shrink;
			public int								swim;
			public int								dive;
		}
		public Id								id = new Id();


		//////////////////////////////////////////////////
		public class Idle
		{
			public class Times
			{
				public readonly float					min = 0.5f;
				public readonly float					max = 3.0f;
			}
			public Times						times = new Times();
		}
		public Idle							idle = new Idle();

		//////////////////////////////////////////////////
		public class Walk
		{
			public class Speeds
			{
				public readonly float					min = 10.0f;
				public readonly float					max = 40.0f;
			}
			public Speeds						speeds = new Speeds();

			public class Times
			{
				public readonly float						min = 0.5f;
				public readonly float						max = 3.0f;
			}
			public Times						times = new Times();

			public class Sprite
			{
				public readonly int						step = 4;
				public readonly float						interval = 0.075f;
			}
			public Sprite						sprite = new Sprite();
		}
		public Walk							walk = new Walk();


		//////////////////////////////////////////////////
		public class Claw
		{
			/// <summary>
			/// Claw raises still to play in the current claw state; it is rolled when the first
			/// raise happens and is counted down by State_Claw_Update.
			/// </summary>
			public int								number;


			//////////////////////////////////////////////////
			public class Numbers
			{
				/// <summary>
				/// Random.Range with ints excludes its upper bound, which is why State_Claw_Update
				/// passes max + 1 to get 2 to 4 inclusive.
				/// </summary>
				public readonly int						min = 2;
				public readonly int						max = 4;
			}
			public Numbers						numbers = new Numbers();

			//
			public class Sprite
			{
				public readonly int						step = 2;

				
				public class Interval
				{
					/// <summary>
					/// _1 is the frame delay after each raise; _2 is the longer hold used whenever
					/// the animation lands back on frame 1.
					/// </summary>
					public readonly float						_1 = 0.1f;
					public readonly float							_2 = 0.15f;
				}
				public Interval						interval = new Interval();
			}
			public Sprite						sprite = new Sprite();

			/// <summary>
			/// Delay before the first claw raise; State_Shrink_Update also reuses it as the settle
			/// delay before spinning upright.
			/// </summary>
			public readonly float					time = 0.5f;

			public class Times
			{
				public readonly float						min = 0.5f;
				public readonly float						max = 2.0f;
			}
			public Times						times = new Times();

			public class Effect
			{
				public readonly Vector2					position = new Vector2(-5.0f, 9.5f);
			}
			public Effect						effect = new Effect();
		}
		public Claw							claw = new Claw();
		

		//////////////////////////////////////////////////
		public class Shrink
		{
			public class Times
			{
				public readonly float					min = 1.0f;
				public readonly float					max = 3.0f;
			}
			public Times							times = new Times();

			public class Rotate
			{
				/// <summary>
				/// Set at the end of shrink step 0 to plus or minus speed_Standard, depending on
				/// which half of the circle the tumble ended in.
				/// </summary>
				public float						speed;
				public readonly float					speed_Standard = 180.0f;
			}
			public Rotate						rotate = new Rotate();
		}
		public Shrink						shrink = new Shrink();


		//////////////////////////////////////////////////
		public class Swim
		{
			public class Speed
			{
				public class Target
				{
					/// <summary>
					/// Velocity that Swim and Dive steer toward, rolled or derived on each entry to
					/// those states.
					/// </summary>
					public float					x;
					public float				y;
				}
				public Target						target = new Target();

				public class Accelerate
				{
					/// <summary>
					/// Gap between target and current speed at state entry, passed to
					/// om.Speed_Accelerate as the step size toward the target.
					/// </summary>
					public float					x;
					public float				y;
				}
				public Accelerate					accelerate = new Accelerate();

				public readonly float				x = 30.0f;
				public readonly float					x_Swim_Min_Ratio = 0.5f;
				public readonly float				y = 20.0f;
				public readonly float					y_Ratio_By_Margin = 2.0f;
				/// <summary>
				/// Scales horizontal speed when a non-swimming crab enters liquid, e.g. 40 becomes
				/// 40 * 0.25 = 10.
				/// </summary>
				public readonly float					in_Water_Rate = 0.25f;
			}
			public Speed								speed = new Speed();

			public class Times
			{
				public readonly float						min = 2.0f;
				public readonly float						max = 5.0f;
			}
			public Times							times = new Times();

			public class Sprite
			{
				public readonly int						step = 4;
				public readonly float					interval = 0.05f;
			}
			public Sprite						sprite = new Sprite();

			public class Effect
			{
				/// <summary>
				/// Keeps State_Dive from restarting the bubble timer on every repeated dive.
				/// State_Set and State_Carry clear it, but State_Dive sets om.state directly and
				/// leaves it set.
				/// </summary>
				public bool						is_Active;
				public readonly Vector2				position = new Vector2(0.0f, 5.0f);

				
				public class Interval
				{
					public readonly float					min = 2.0f;
					public readonly float					max = 3.0f;
				}
				public Interval						interval = new Interval();
			}
			public Effect						effect = new Effect();
		}
		public Swim							swim = new Swim();


		//////////////////////////////////////////////////
		public class _Throw
		{
			/// <summary>
			/// Applied after State_Shrink on a throw, e.g. speed.x 80 becomes 20.
			/// </summary>
			public readonly float				speed_Down_Rate = 0.25f;
		}
		public _Throw							_throw = new _Throw();
	}
	public States						states = new States();


	//////////////////////////////////////////////////
	public class Sprite
	{
		/// <summary>
		/// step runs between step_Min and step_Max, and advances whenever timer reaches time;
		/// _Sprite_Set fills all five fields.
		/// </summary>
		public int							step;
		public int							step_Min;
		public int							step_Max;
		public float						timer;
		public float						time;

		public Position						position = new Position();

		//
		public class Position
		{
			/// <summary>
			/// Pivot heights: standard on the ground, carry while held.
			/// </summary>
			public readonly int				standard = 4;
			public readonly int				carry = 3;
		}
	}
	public Sprite						sprite = new Sprite();

	private readonly string				sprite_Name = "Objects_Crab";
	/// <summary>
	/// Per-layer base names (prefix plus back, front, eyes); _Sprite_Name_Set appends a state
	/// suffix to each when writing om.sprite_Names.
	/// </summary>
	private string[]					sprite_Names;


	/// <summary>
	/// Countdown between bubble effects while diving, started by Effect_Time.
	/// </summary>
	public _Effect						_effect = new _Effect();
	public class _Effect
	{
		public float						timer;
		public float						time;
	}


	//////////////////////////////////////////////////
	public Size						size = new Size();
	public class Size
	{
		public readonly float				width = 11.0f;
		public readonly float				height = 7.0f;
	}

	public Speeds						speeds = new Speeds();
	public class Speeds
	{
		public readonly float				heading;
		public readonly float				fall;
		
		/// <summary>
		/// Ground friction, applied only to a shrinking crab on the floor.
		/// </summary>
		public readonly float				friction = 100.0f;
		public readonly float				fall_limit = -200.0f;
		public readonly float				gravity = 200.0f;
		
		/// <summary>
		/// Bounce off a border reverses and halves the speed, e.g. 60 becomes -30.
		/// </summary>
		public readonly float				bounce_Decelerate_Rate = 0.5f;

		/// <summary>
		/// Speed threshold below which a shrinking crab no longer bounces or plays the impact
		/// sound.
		/// </summary>
		public readonly float				min = 5.0f;
	}


	//////////////////////////////////////////////////
	public readonly float				rotate_Rate = 10.0f;


	//////////////////////////////////////////////////
	public void Init(int Direction)
	{
		// Init_State and Init_Physics read mag, so it has to be copied from om before they run.
		mag = om.mag;


		//
		Init_State();
		// Creates om.phy, which Direction_Init and State_Idle then write to, so this must run
		// before both.
		Init_Physics();
		Init_Sprite();

		//
		om.Direction_Init(Direction);

		// Effect y offset is half the body height, 7 / 2 = 3.5.
		Set(ref om._effect.position_Y_Offset, size.height.Half());
		// Comes last because it needs the sprite names that Init_Sprite builds.
		State_Idle();
	}
	private void Init_Sprite()
	{
		ScaleSetX(om.pivot, 1.0f);

		////////////////////////////////////////////////// Pivot
		PosSetY(om.pivot, sprite.position.standard);

		////////////////////////////////////////////////// Object_Crab
		Trues(om.objs, 0, 0);

		//
		PosSetsX(om.objs, 0.5f);

		////////////////////////////////////////////////// Sprites
		sprite_Names = new string[om.sprite_Names.Length];
		Sets(ref sprite_Names, sprite_Name, 0, 0);

		// Suffixes go on in the order back, front, eyes; _Sprite_Name_Set relies on the same index
		// order 0 to 2.
		int i = 0;
		String_Add(ref sprite_Names[i], str_Back); i++;
		String_Add(ref sprite_Names[i], str_Front); i++;
		String_Add(ref sprite_Names[i], str_Eyes); i++;


		////////////////////////////////////////////////// Color
		int ID = om.kind_Id;

		//		Orange_A
		if(ID == _Objects.id.animal.crab.orange_A)
			om._Sprite_Color(_Palette._orange.a._4, _Palette._orange.a._3);

		//		Red
		else if(ID == _Objects.id.animal.crab.red)
			om._Sprite_Color(_Palette._red._4, _Palette.red);

		//		Orange_B
		else if(ID == _Objects.id.animal.crab.orange_B)
			om._Sprite_Color(_Palette._orange.b._4, _Palette._orange.b._3);

		//		Yellow
		else if(ID == _Objects.id.animal.crab.yellow)
			om._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3);

		//		Green_A
		else if(ID == _Objects.id.animal.crab.green_A)
			om._Sprite_Color(_Palette._green.a._4, _Palette._green.a._3);

		//		Green_B
		else if(ID == _Objects.id.animal.crab.green_B)
			om._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3);

		//		GreenBlue
		else if(ID == _Objects.id.animal.crab.greenblue)
			om._Sprite_Color(_Palette._greenblue._4, _Palette._greenblue._3);

		//		Blue
		else if(ID == _Objects.id.animal.crab.blue)
			om._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._2_25);

		//		Purple_B
		else if(ID == _Objects.id.animal.crab.purple)
			om._Sprite_Color(_Palette._purple.b._3, _Palette._purple.b._2_25);

		//		Pink_B
		else if(ID == _Objects.id.animal.crab.pink)
			om._Sprite_Color(_Palette._pink.b._2_75, _Palette._pink.b._2);

		//		Brown_A
		else if(ID == _Objects.id.animal.crab.brown_A)
			om._Sprite_Color(_Palette._brown.a._3, _Palette._brown.a._2);

		//		Brown_B
		else if(ID == _Objects.id.animal.crab.brown_B)
			om._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._2);

		//		Black
		else if(ID == _Objects.id.animal.crab.black)
			om._Sprite_Color(_Palette._grey._85, _Palette._grey._75);

		//		White
		else if(ID == _Objects.id.animal.crab.white)
			om._Sprite_Color(_Palette._grey._30, _Palette.white);


		// Sprite_Crab : 메인 스프라이트 색상
		om._Sprite_Color(_Palette.white, 2);

		// Every crab sprite uses the back object depth, whatever its color.
		om._Sprites_Depth(_Sprite.depth.objects_Back);
	}


	//////////////////////////////////////////////////
	public void _Update()
	{
		//////////////////////////////////////////////////
		if(om.Term_Update())
		{
			////////////////////////////////////////////////// 운동
			if(om.Term_Is_Display(false))
			{
				//////////////////////////////////////////////////
				om.Speed_Add_Zero();


				// States write speed.add before Physics reads it; Speed_Add_Zero clears it at the
				// start of each pass, so nothing carries over.
				State_Update();


				//////////////////////////////////////////////////
				Physics();


				//////////////////////////////////////////////////
				om.Position_Save(false);
			}

			////////////////////////////////////////////////// 장외
			else
			{
				// Off display, the crab neither moves nor changes state; it is only checked for
				// removal.
				om.Display_Outside_Check_Remove();
			}
		}

		////////////////////////////////////////////////// 휴대
		else if(om.Term_Carry())
		{
			// While carried there is no physics and no state logic, just the looping animation
			// that State_Carry set up.
			State_Carry_Update();
		}
	}


	//////////////////////////////////////////////////
	private void Init_State()
	{
		// The counter starts at the manager's standard id, so the crab ids come after the shared
		// states.
		int State = mag.objects.__state._id.standard;


		//////////////////////////////////////////////////
		Order(ref State, ref states.id.idle);
		Order(ref State, ref states.id.walk);
		Order(ref State, ref states.id.claw);
		Order(ref State, ref states.id.shrink);
		Order(ref State, ref states.id.swim);
		Order(ref State, ref states.id.dive);
	}
	/// <summary>
	/// An om.state that matches none of the six ids runs no state logic that pass.
	/// </summary>
	private void State_Update()
	{
		////////
		if(om.state == states.id.idle)
		{
			State_Idle_Update();
		}


		////////
		else if(om.state == states.id.walk)
		{
			State_Walk_Update();
		}


		////////
		else if(om.state == states.id.claw)
		{
			State_Claw_Update();
		}

		else if(om.state == states.id.shrink)
		{
			State_Shrink_Update();
		}


		////////
		else if(om.state == states.id.swim)
		{
			State_Swim_Update();
		}

		else if(om.state == states.id.dive)
		{
			State_Dive_Update();
		}
	}
	/// <summary>
	/// Every transition through here cancels the pending dive bubble effect.
	/// </summary>
	private void State_Set(int State)
	{
		Set(ref om.state, State);

		Active(ref states.swim.effect.is_Active, false);
	}


	//////////////////////////////////////////////////
	private void State_Wall()
	{
		// Range(0, 2) yields 0 or 1, so a walk blocked by a wall stops or turns around with equal
		// odds.
		int Random = UnityEngine.Random.Range(0, 2);


		////////
		if(Random == 0)
		{
			State_Idle();
		}
		else if(Random == 1)
		{
			Direction_Change();
			State_Walk();
		}
	}


	//////////////////////////////////////////////////
	private void State_Idle()
	{
		State_Set(states.id.idle);


		// Clears any walk or swim speed so idle stands still.
		om.Speed_Zero();
		_Sprite_Name_Set(str_Idle);
		_Sprites_Refresh();


		//
		om.Timer_Random(ref timer, ref time, states.idle.times.min, states.idle.times.max, 0.0f);
	}
	private void State_Idle_Update()
	{
		om.Speed_Add_Timer();


		////////
		if(Term_Timer(ref timer, time, true))
		{
			// Range(0, 4) yields 0 to 3, so values 0, 1 and 2 walk (three in four) and 3 raises
			// the claw.
			int Random = UnityEngine.Random.Range(0, 4);


			////////
			if(Random <= 2)
			{
				State_Walk();
			}


			////////
			else
			{
				State_Claw();
			}
		}
	}


	//////////////////////////////////////////////////
	private void State_Walk()
	{
		State_Set(states.id.walk);
		Direction_Random();


		om.Speed_Zero();
		// Rolls a speed between 10 and 40 and gives it the sign of om.phy.direction, which was
		// just re-rolled.
		om.phy.speed.x = UnityEngine.Random.Range(states.walk.speeds.min, states.walk.speeds.max) * om.phy.direction;
		
		_Sprite_Set(states.walk.sprite.step, states.walk.sprite.interval);
		_Sprite_Name_Set(str_Walk);
		_Sprites_Refresh(sprite.step);


		//
		om.Timer_Random(ref timer, ref time, states.walk.times.min, states.walk.times.max, 0.0f);
	}
	private void State_Walk_Update()
	{
		// Walking speed goes into speed.add, which Speed_Add_Zero clears each pass, so it must be
		// added again every update.
		om.phy.speed.add.x += om.phy.speed.x.TiMe();
		_Sprites_Loop();


		////////
		if(Term_Timer(ref timer, time, true))
		{
			// Either stops or starts a fresh walk with a newly rolled direction, speed and
			// duration.
			int Random = UnityEngine.Random.Range(0, 2);


			////////
			if(Random == 0)
			{
				State_Idle();
			}


			////////
			else if(Random == 1)
			{
				State_Walk();
			}
		}
	}


	//////////////////////////////////////////////////
	private void State_Claw()
	{
		State_Set(states.id.claw);
		_Sprite_Name_Set(str_Claw);
		// The claw animation starts on frame 1, the lowered pose.
		One(ref sprite.step);
		_Sprites_Refresh(sprite.step);


		//
		Zero(ref step);
		Zero(ref timer);
	}
	private void State_Claw_Update()
	{
		////////
		//	발톱 들어올림 / 횟수(1회 상승 반환)
		if(step == 0)
		{
			// When this fires, step moves to 1 and the claw jumps to frame 2 in the lines below.
			if(Term_Timer_Step(ref step, ref timer, states.claw.time, true))
			{
				////////
				//	발톱 들어올림 횟수는 한번 반복될 때 마다 감소시킨다.
				states.claw.number = UnityEngine.Random.Range(states.claw.numbers.min, states.claw.numbers.max + 1);
				
				//
				sprite.step += 1;
				_Sprites_Refresh(sprite.step);
				Zero(ref sprite.timer);
				sprite.time = states.claw.sprite.interval._1;
				
				//
				states.claw.number -= 1;
			}
		}

		////////
		//	발톱 내리기
		else if(step == 1)
		{
			////////
			if(Term_Timer_Step_Loop(ref sprite.step, 1, states.claw.sprite.step, ref sprite.timer, sprite.time, true))
			{
				//
				_Sprites_Refresh(sprite.step);

				// Landing on frame 1 means the claw is down, so it is held for the longer _2
				// interval before rising again.
				if(sprite.step == 1)
				{
					//
					sprite.time = states.claw.sprite.interval._2;
				}


				//
				else
				{
					//
					sprite.time = states.claw.sprite.interval._1;


					//
					states.claw.number -= 1;


					////////
					//	만약 0이거나 그 이하가 된다면 다음 단계로 넘어간다.
					if(states.claw.number <= 0)
					{
						// Moves to the wait phase, which lasts 0.5 to 2 seconds.
						step += 1;
						om.Timer_Random(ref timer, ref time, states.claw.times.min, states.claw.times.max, 0.0f);
					}


					//////////////////////////////////////////////////* Effect
					//	카메라 디스플레이 검사
					if(mag.camera.Term__Display(om.phy.position.world, display_Offset_Standard))
					{
						////////
						Vector2 Position = om.phy.position.world + states.claw.effect.position;


						mag.effect._Set(mag.effect._id.sharp, Position);
					}
				}
			}
		}

		////////
		//	대기
		else if(step == 2)
		{
			// After the wait, idle or a new walk with equal odds.
			if(Term_Timer(ref timer, time, true))
			{
				int Random = UnityEngine.Random.Range(0, 2);


				////////
				if(Random == 0)
				{
					State_Idle();
				}
				else
				{
					State_Walk();
				}
			}
		}
	}
	

	//////////////////////////////////////////////////
	private void State_Shrink()
	{
		State_Set(states.id.shrink);
		_Sprite_Name_Set(str_Shrink);
		_Sprites_Refresh();


		//
		Set(ref step, 0);


		//
		om.Timer_Random(ref timer, ref time, states.shrink.times.min, states.shrink.times.max, 0.0f);
	}
	private void State_Shrink_Update()
	{
		om.Speed_Add_Timer();


		//////////////////////////////////////////////////
		//	Rotate / Direction Angle
		if(step == 0)
		{
			////////
			if(om.phy.speed.x != 0.0f)
			{
				// Tumble spin grows with horizontal speed, and its sign is flipped against the
				// pivot's x scale.
				AngleAdd(om.pivot, (om.phy.speed.x * rotate_Rate).TiMe() * om.pivot.ScaleX().Opposite());
			}


			////////
			if(om.phy.contact.bottom && om.phy.speed.x == 0.0f || om.Term_Contact_Interact_Liquid())
			{
				// Reuses claw.time (0.5) as the settle delay; when it fires, step becomes 1.
				if(Term_Timer_Step(ref step, ref timer, states.claw.time, true))
				{
					//
					_Sprite_Set(states.walk.sprite.step, states.walk.sprite.interval);
					_Sprite_Name_Set(str_Walk);
					_Sprites_Refresh(sprite.step);


					//
					AngleSet(om.pivot, om.pivot.AngleZ() % 360.0f);


					////////
					if(om.pivot.AngleZ() < 180.0f)
					{
						Set(ref states.shrink.rotate.speed, states.shrink.rotate.speed_Standard.Opposite());
					}
					else
					{
						Set(ref states.shrink.rotate.speed, states.shrink.rotate.speed_Standard);
					}
				}
			}
		}


		//////////////////////////////////////////////////
		else
		{
			////////
			bool Is_Angle_Last = false;


			//
			float _Angle = om.pivot.AngleZ() + states.shrink.rotate.speed.TiMe();


			//
			if(states.shrink.rotate.speed > 0.0f)
			{
				// Stopping at 360 or 0 rather than overshooting means the crab snaps exactly
				// upright below.
				if(_Angle >= 360.0f)
				{
					Active(ref Is_Angle_Last, true);
				}
			}

			else
			{
				if(_Angle <= 0.0f)
				{
					Active(ref Is_Angle_Last, true);
				}
			}


			////////
			if(!Is_Angle_Last)
			{
				AngleSet(om.pivot, _Angle);
				_Sprites_Loop();
			}


			//////////////////////////////////////////////////
			else
			{
				AngleZero(om.pivot);


				//////////////////////////////////////////////////
				if(!om.Term_Contact_Interact_Liquid())
				{
					int Random = UnityEngine.Random.Range(0, 2);


					////////
					if(Random == 0)
					{
						State_Idle();
					}


					////////
					else if(Random == 1)
					{
						State_Walk();
					}
				}

				//
				else
				{
					State_Dive();
				}
			}
		}
	}


	//////////////////////////////////////////////////
	private void State_Swim()
	{
		State_Set(states.id.swim);
		AngleZero(om.pivot);


		//
		om.Speed_X_Swim_Set(ref states.swim.speed.target.x, states.swim.speed.x, states.swim.speed.x_Swim_Min_Ratio);


		//
		Set(ref om.phy.speed.y, 0.0f);
		// For example, a target of 30 from a current 10 gives an acceleration step of 20.
		Set(ref states.swim.speed.accelerate.x, states.swim.speed.target.x - om.phy.speed.x);

		_Sprite_Set(states.walk.sprite.step, states.walk.sprite.interval);
		_Sprite_Name_Set(str_Walk);
		_Sprites_Refresh(sprite.step);


		//
		om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max, 0.0f);
	}
	private void State_Swim_Update()
	{
		om.Speed_Accelerate(ref om.phy.speed.x, states.swim.speed.target.x, states.swim.speed.accelerate.x);


		//
		om.phy.speed.add.x += om.phy.speed.x.TiMe();
		_Sprites_Loop();


		////////
		if(Term_Timer(ref timer, time, true))
		{
			// When the swim time runs out, the crab always dives.
			State_Dive();
		}
	}


	private void State_Dive()
	{
		// Writes om.state directly instead of calling State_Set, so a running bubble timer
		// survives repeated dives.
		Set(ref om.state, states.id.dive);


		//
		states.swim.speed.target.x = UnityEngine.Random.Range(states.swim.speed.x.Opposite(), states.swim.speed.x);
		
		om.Speed_Y_Dive_Set(ref states.swim.speed.target.y, states.swim.speed.y, states.swim.speed.y_Ratio_By_Margin);


		//
		Set(ref states.swim.speed.accelerate.x, states.swim.speed.target.x - om.phy.speed.x);
		// Both axes use the same gap-to-target scheme as swimming.
		Set(ref states.swim.speed.accelerate.y, states.swim.speed.target.y - om.phy.speed.y);

		_Sprite_Set(states.swim.sprite.step, states.swim.sprite.interval);
		_Sprite_Name_Set(str_Swim);
		_Sprites_Refresh(sprite.step);


		//
		om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max, 0.0f);

		// Bubbles start once per stretch of diving, with a first delay of 2 to 3 seconds.
		if(!states.swim.effect.is_Active)
		{
			True(ref states.swim.effect.is_Active);
			Effect_Time(UnityEngine.Random.Range(states.swim.effect.interval.min, states.swim.effect.interval.max));
		}
	}
	private void State_Dive_Update()
	{
		om.Speed_Accelerate(ref om.phy.speed.x, states.swim.speed.target.x, states.swim.speed.accelerate.x);
		om.Speed_Accelerate(ref om.phy.speed.y, states.swim.speed.target.y, states.swim.speed.accelerate.y);


		om.Speed_Add_Timer();
		_Sprites_Loop();


		////////
		if(Term_Timer(ref _effect.timer, _effect.time, true))
		{
			//
			Set(ref _effect.time, UnityEngine.Random.Range(states.swim.effect.interval.min, states.swim.effect.interval.max));


			////////
			if(mag.camera.Term__Display(om.phy.position.world, display_Offset_Standard))
			{
				////////
				mag.effect.Set__Type(mag.effect._id.liquid.bubble, om.phy.position.world + states.swim.effect.position, mag.physics._interact.liquid.type.water);
			}
		}


		////////
		if(Term_Timer(ref timer, time, true))
		{
			// A finished timer re-enters dive with a new target velocity and duration rather than
			// leaving the state.
			State_Dive();
		}
	}


	//////////////////////////////////////////////////
	public void State_Carry()
	{
		// Lowers the pivot to the carry height and stands the crab upright; om.state itself is not
		// changed.
		PosSetY(om.pivot, sprite.position.carry);
		AngleZero(om.pivot);


		//
		Active(ref states.swim.effect.is_Active, false);

		_Sprite_Set(states.walk.sprite.step, states.walk.sprite.interval);
		_Sprite_Name_Set(str_Walk);
		_Sprites_Refresh(sprite.step);
	}
	private void State_Carry_Update()
	{
		_Sprites_Loop();
	}


	//////////////////////////////////////////////////
	public void State_Pick_Down()
	{
		// Restores the ground pivot height and unflipped scale before standing idle.
		PosSetY(om.pivot, sprite.position.standard);
		ScaleSetX(om.pivot, 1.0f);
		State_Idle();
	}
	public void State_Throw()
	{
		PosSetY(om.pivot, sprite.position.standard);
		ScaleSetX(om.pivot, 1.0f);
		State_Shrink();


		//
		Set(ref om.phy.speed.x, om.phy.speed.x * states._throw.speed_Down_Rate);
	}


	//////////////////////////////////////////////////
	private void Init_Physics()
	{
		// Body is 11 by 7, with the pivot type taken from the object table for this kind.
		mag.physics._New(ref om.phy, Vector2.zero, size.width, size.height, _Objects.objects[om.kind_Id].position_Pivot_Type);
	}
	private void Physics()
	{
		// Physics_Prev always runs; the checks run only when Term_Physics allows, but friction and
		// gravity run either way.
		om.Physics_Prev();


		////////
		if(om.Term_Physics())
		{
			////////
			om.Physics_Prev_Liquid();
			// Speed adjustments must come before Physics_Check, and reactions to its results after
			// it.
			Physics_Liquid_Speed_Offset();
			om.Physics_Speed_Limit();
			Physics_Slope();


			////////
			om.Physics_Check();
			Physics_After();


			//
			Physics_State_Renew();
		}


		//
		Physics_Update();
	}


	//////////////////////////////////////////////////
	private void Physics_Liquid_Speed_Offset()
	{
		// Swim and dive steer their own speeds, so the generic liquid offset is skipped for them.
		if(om.state != states.id.swim && om.state != states.id.dive)
		{
			mag.physics.Liquid_Speed_Offset(ref om.phy);
		}
	}
	private void Physics_Slope()
	{
		// Only a walking crab follows slopes.
		if(om.state == states.id.walk)
		{
			mag.physics.Slope(ref om.phy, true);
		}
	}


	//
	private void Physics_After()
	{
		////////
		if(om.state == states.id.shrink)
		{
			// A bounce needs speed above 5 on either axis, so a slow tumble settles without
			// bouncing or playing the sound.
			if(om.phy.speed.x < speeds.min.Opposite() || om.phy.speed.x > speeds.min || om.phy.speed.y < speeds.min.Opposite() || om.phy.speed.y > speeds.min)
			{
				////////
				if(mag.physics.Term_Movement_Border_Horizontal(om.phy))
				{
					// For example, 60 becomes -30; the impact sound plays only on horizontal hits.
					om.phy.speed.x = om.phy.speed.x * speeds.bounce_Decelerate_Rate.Opposite();
					om.Sound_Play(_Sound._id.se.shell_Impact);
				}

				////////
				if(mag.physics.Term_Movement_Border_Vertical(om.phy))
				{
					om.phy.speed.y = om.phy.speed.y * speeds.bounce_Decelerate_Rate.Opposite();
				}
			}
		}


		////////
		om.Term__Speed_Y__Heading(speeds.fall);
	}


	//////////////////////////////////////////////////
	private void Physics_State_Renew()
	{
		////////
		if(om.Term_Effect_Liquid_In())
		{
			////////
			if(om.state != states.id.swim && om.state != states.id.dive)
			{
				// Entering water damps the speed of a crab that is not already swimming or diving.
				Set(ref om.phy.speed.x, om.phy.speed.x * states.swim.speed.in_Water_Rate);
			}


			////////
			if(om.state != states.id.shrink)
			{
				// On a 0 roll the crab swims. On a 1 roll it falls through to the contact check
				// below, which then makes it dive.
				int Random = UnityEngine.Random.Range(0, 2);


				////////
				if(Random == 0)
				{
					om.Position_Water_In();
					

					//
					State_Swim();
					// The early return keeps the later checks in this method from overriding the
					// new state.
					return;
				}
			}
		}


		////////
		if(om.Term_Effect_Liquid_Out())
		{
			// On leaving liquid, vertical speed is dropped and, unless tumbling, the crab swims.
			om.Position_Water_Out();


			////////
			Set(ref om.phy.speed.y, 0.0f);


			////////
			if(om.state != states.id.shrink)
			{
				State_Swim();
				return;
			}
		}


		////////
		if(om.Term_Contact_Interact_Liquid())
		{
			////////
			if(om.state != states.id.shrink && om.state != states.id.swim && om.state != states.id.dive)
			{
				// Touching liquid while idle, walking or clawing starts a dive.
				State_Dive();
				return;
			}

			else if(om.state == states.id.swim)
			{
				////////
				if(mag.physics.Term_Movement_Border_Horizontal(om.phy))
				{
					// A swimming crab that hits a wall turns around and restarts its swim.
					Physics_State_Renew_Swim_Direction_Change();
					return;
				}
			}
		}

		////////
		//	수영 중 액체에서 나오면 방향 전환 or 걷기 전환
		else if(om.state == states.id.swim)
		{
			////////
			if(mag.physics.Term_Movement_Border_Horizontal(om.phy))
			{
				// Out of liquid, a wall hit turns the crab; otherwise it walks.
				Physics_State_Renew_Swim_Direction_Change();
			}
			else
			{
				State_Walk();
			}


			//
			return;
		}


		////////
		if(om.state == states.id.walk && mag.physics.Term_Movement_Border_Horizontal(om.phy))
		{
			////////
			State_Wall();
			// Walking into a wall hands off to State_Wall.
			return;
		}


		////////
		if(om.state == states.id.idle)
		{
			////////
			if(om.phy.speed.y < 0.0f && om.phy.contact.bottom)
			{
				// Clears leftover downward speed so an idle crab stays on the floor.
				Zero(ref om.phy.speed.y);
			}
		}

		else if(om.state == states.id.walk && !om.phy.contact.bottom)
		{
			////////
			State_Idle();
		}
	}
	private void Physics_State_Renew_Swim_Direction_Change()
	{
		// Speed is zeroed before State_Swim so the swim acceleration is measured from rest.
		om.Position_Swim_Wall();
		Zero(ref om.phy.speed.x);
		Direction_Change();
		State_Swim();
	}


	private void Physics_Update()
	{
		// Friction runs before gravity on every pass, including passes where Term_Physics was
		// false.
		Friction();
		Gravity();
	}


	//////////////////////////////////////////////////
	private void Friction()
	{
		////////
		if(om.state == states.id.shrink && om.phy.contact.bottom)
		{
			// Other states set their speeds each update, so only the tumbling crab needs ground
			// friction.
			mag.physics.Friction_Run(ref om.phy, speeds.friction);
		}
	}
	private void Gravity()
	{
		// Gravity is skipped while grounded or in liquid, where the dive targets take over.
		if(!om.phy.contact.bottom && !mag.physics.Term_Contact_Liquid(om.phy))
		{
			mag.physics.Gravity_Run(ref om.phy, speeds.gravity, speeds.fall_limit);
		}
	}


	//////////////////////////////////////////////////
	private void Direction_Random()
	{
		// Even odds for right and left.
		int Random = UnityEngine.Random.Range(0, 2);


		////////
		if(Random == 0)
		{
			Set(ref om.phy.direction, right);
		}


		////////
		else
		Set(ref om.phy.direction, left);
	}
	private void Direction_Change()
	{
		// Any value other than right becomes right.
		if(om.phy.direction == right)
		{
			Set(ref om.phy.direction, left);
		}
		else
		{
			Set(ref om.phy.direction, right);
		}
	}

	
	//////////////////////////////////////////////////
	private void _Sprite_Set(int Step, float Interval)
	{
		// Frames run from 1 to Step, e.g. walk cycles frames 1 to 4 every 0.075 s.
		Sprite_Set(ref sprite.step_Min, 1, ref sprite.step_Max, Step, ref sprite.step, ref sprite.timer, ref sprite.time, Interval);
	}
	private void _Sprite_Name_Set(string Sprite_Name)
	{
		int i = 0;
		// Exactly three layers are rewritten, matching the back, front and eyes names built in
		// Init_Sprite.
		Set(ref om.sprite_Names[i], sprite_Names[i] + Sprite_Name); i++;
		Set(ref om.sprite_Names[i], sprite_Names[i] + Sprite_Name); i++;
		Set(ref om.sprite_Names[i], sprite_Names[i] + Sprite_Name); i++;
	}
	private void _Sprites_Refresh(int Step = 0)
	{
		// With the default Step of 0, states such as idle and shrink show their static frame.
		Sprites_Refresh(ref om.sprites, om.sprite_Names, Step);
	}
	private void _Sprites_Loop()
	{
		Sprites_Loop(ref sprite.timer, sprite.time, ref sprite.step, sprite.step_Min, sprite.step_Max, ref om.sprites, om.sprite_Names);
	}


	//////////////////////////////////////////////////
	private void Effect_Time(float Time)
	{
		// Restarts the bubble countdown from zero with the given delay.
		Zero(ref _effect.timer);
		Set(ref _effect.time, Time);
	}
}
