/*
 * Runs a hen as a timer-driven state machine. Init gives it state ids, a physics body and a
 * colour-specific sprite name, then starts it idle. Each frame while on screen, _Update runs the
 * current state, the physics pass, position saving and the cluck timer; while carried it only
 * animates the wings. When a state's timer runs out, the state picks its successor at random.
 * Physics_State_Renew overrides that choice from contacts: liquid, lost footing, landing or a
 * horizontal border. The shared runtime data lives on om (state, phy, sprites) and in the timer,
 * time, step and sprite fields here.
 */
using UnityEngine;

public class Objects__Hen : MyBehaviour {
	/// <summary>
	/// Copied from om.mag at the start of Init, before Init_State and Init_Physics read it.
	/// </summary>
	new public   Manager         mag;
	public       Objects__Main   om;
	/// <summary>
	/// Sub-step counter used only by the eat state, ranging 0 to 3.
	/// </summary>
	[System.NonSerialized] public   int     step;
	/// <summary>
	/// One timer pair shared by whichever state is current; each state entry re-rolls time, so a
	/// new state never inherits the old countdown.
	/// </summary>
	[System.NonSerialized] public float     timer, time;
	public         States          states          = new   States();
	public         Sprite          sprite          = new   Sprite();
	/// <summary>
	/// Base sprite prefix; Init appends the colour suffix once, and _Sprite_Set then appends a
	/// state suffix, e.g. "Objects_Hen" + str_White + str_Idle.
	/// </summary>
	private string                 sprite_Name     = "Objects_Hen";
	public         _Physics        _physics        = new   _Physics();
	public         __Sound         __sound         = new   __Sound();



//# ==========================================
//#   Initialize
//# ==========================================
	public void Init(int Direction) {
		mag                        = om.mag;
		
		// Init_State and Init_Physics both depend on mag, assigned just above.
		Init_State();
		Init_State_Fly();
		Init_Physics();
		
		Set(ref om._effect.position_Y_Offset,             _physics.size.height.Half());
		// Pivot sits at the standard height 7; State_Carry raises it to 5 and pick-down or throw
		// restore 7.
		PosSetY(om.pivot,                                 sprite.position.standard);

		int Kind_Id   = om.kind_Id;
		
		// Only the white and brown kinds add a suffix; any other kind_Id keeps the bare prefix.
		if (Kind_Id == _Objects.id.animal.hen.white) {
			String_Add(ref sprite_Name, str_White);
		} else if (Kind_Id == _Objects.id.animal.hen.brown) {
			String_Add(ref sprite_Name, str_Brown);
		}
		
		om._Sprites_Depth(_Sprite.depth.objects_Back);

		om.Direction_Init(Direction);
		
		// Must come after the colour suffix is added, because State_Idle builds the first sprite
		// name from sprite_Name.
		State_Idle();
		Sound_Reset();
	}
	
	/// <summary>
	/// Spawn feedback kept apart from Init: plays the object's own effect, a tile sound and a
	/// cluck.
	/// </summary>
	public void Init__Effect() {
		om.Effect_Self();
		om.Sound_Play(_Sound._id.se.tile_Add);
		om.Sound_Play(_Sound._id.se.hen);
	}



//# ==========================================
//#   Update
//# ==========================================
	public void _Update() {
		// Off screen the hen is not simulated at all; Display_Outside_Check_Remove decides its
		// fate instead.
		if (om.Term_Update()) {
			if (om.Term_Is_Display(false)) {
			
				// Runs before State_Update because walk and run add into speed.add.x each frame,
				// and Physics then consumes the result.
				om.Speed_Add_Zero();
				State_Update();
				Physics();
				om.Position_Save(false);
				Sound_Run();

			} else {
			
				om.Display_Outside_Check_Remove();

			}
		} else if (om.Term_Carry()) {
			State_Carry_Update();
		}
	}



//# ==========================================
//#   State
//# ==========================================
	private void Init_State() {
		// Num starts at the shared standard base and is threaded by ref through every Order call,
		// so the listed order fixes which id each state gets.
		int Num = mag.objects.__state._id.standard;
		
		Order(ref Num, ref states.id.idle    );
		Order(ref Num, ref states.id.squat   );
		Order(ref Num, ref states.id.walk    );
		Order(ref Num, ref states.id.run     );
		Order(ref Num, ref states.id.eat     );
		Order(ref Num, ref states.id.swim    );
		Order(ref Num, ref states.id.fly     );
	}

	/// <summary>
	/// Carrying is not one of these states; _Update sends carried hens to State_Carry_Update
	/// through om.Term_Carry instead.
	/// </summary>
	private void State_Update() {
		if        (om.state == states.id.idle)    {
			State_Idle_Update();
		} else if (om.state == states.id.squat)   {
			State_Squat_Update();
		} else if (om.state == states.id.walk)    {
			State_Walk_Update();
		} else if (om.state == states.id.run)     {
			State_Run_Update();
		} else if (om.state == states.id.eat)     {
			State_Eat_Update();
		} else if (om.state == states.id.swim)    {
			State_Swim_Update();
		} else if (om.state == states.id.fly)     {
			State_Fly_Update();
		}
	}
	
	private void State_Set(int State) {
		Set(ref om.state, State);
	}

	/// <summary>
	/// Called when walk or run meets a horizontal movement border. Range(0, 6) on ints yields 0 to
	/// 5, so six equal choices; choices 1, 2 and 4 turn the hen around first, while 5 flies forward
	/// in the current direction.
	/// </summary>
	private void State_Wall() {
		int Rnd   = UnityEngine.Random.Range(0, 6);
		
		if        (Rnd == 0) {
			State_Idle();
		} else if (Rnd == 1) {
			om.Direction_Change();
			State_Walk(false);
		} else if (Rnd == 2) {
			om.Direction_Change();
			State_Run(false);
		} else if (Rnd == 3) {
			State_Eat();
		} else if (Rnd == 4) {
			om.Direction_Change();
			State_Fly(states.fly.states.forward, false);
		} else if (Rnd == 5) {
			State_Fly(states.fly.states.forward, false);
		}
	}
	
	public void State_Idle() {
		State_Set(states.id.idle);
		
		_Sprite_Set(str_Idle, states.idle.sprite.step, states.idle.sprite.interval);
		om.Timer_Random(ref timer, ref time, states.idle.times.min, states.idle.times.max, 0);
	}
	
	private void State_Idle_Update() {
		_Sprite_Loop();
		
		// Int Range(0, 5) gives five equal outcomes; the true arguments also randomise direction
		// on leaving idle.
		if (Term_Timer(ref timer, time, true)) {
			int Rnd   = UnityEngine.Random.Range(0, 5);
			
			if        (Rnd == 0) {
				State_Squat();
			} else if (Rnd == 1) {
				State_Walk(true);
			} else if (Rnd == 2) {
				State_Run (true);
			} else if (Rnd == 3) {
				State_Eat ();
			} else if (Rnd == 4) {
				State_Fly(states.fly.states.forward, true);
			}
		}
	}

	public void State_Squat() {
		Set(ref om.state, states.id.squat);
		
		// Squat shows a single frame: the name is swapped and refreshed at frame 0 with no loop,
		// so State_Squat_Update only counts down.
		_Sprite_Name_Set(str_Squat);
		_Sprite_Refresh();
		om.Timer_Random(ref timer, ref time, states.squat.times.min, states.squat.times.max, 0);
	}
	
	private void State_Squat_Update() {
		if (Term_Timer(ref timer, time, true)) {
			int Rnd   = UnityEngine.Random.Range(0, 4);
			
			if        (Rnd == 0) {
				State_Idle();
			} else if (Rnd == 1) {
				State_Walk(true);
			} else if (Rnd == 2) {
				State_Run(true);
			} else if (Rnd == 3) {
				State_Fly(states.fly.states.forward, true);
			}
		}
	}
	
	public void State_Walk(bool Is_Direction = false) {
		State_Set(states.id.walk);
		
		if (Is_Direction == true) {
			om.Direction_Random();
		}
		
		// Magnitude comes from the float Range 5 to 20, with both ends inclusive, and the sign
		// comes from the facing direction; direction -1 with a roll of 12 gives speed.x = -12.
		om.phy.speed.x   = UnityEngine.Random.Range(states.walk.speeds.min, states.walk.speeds.max) * om.phy.direction;

		_Sprite_Set(
			str_Walk,
			states.walk.sprite.step,
			states.walk.sprite.interval
		);
		om.Timer_Random(ref timer, ref time, states.walk.times.min, states.walk.times.max, 0);
	}
	
	private void State_Walk_Update() {
		// Walk and run push speed into the per-frame add, scaled by TiMe, rather than moving the
		// position directly; Physics applies it later this frame.
		om.phy.speed.add.x   += om.phy.speed.x.TiMe();
	
		_Sprite_Loop();
		
		if (Term_Timer(ref timer, time, true)) {
			int Rnd   = UnityEngine.Random.Range(0, 5);
			
			if        (Rnd == 0) {
				State_Idle();
			} else if (Rnd == 1) {
				State_Squat();
			} else if (Rnd == 2) {
				State_Run(false);
			} else if (Rnd == 3) {
				State_Eat();
			} else if (Rnd == 4) {
				State_Fly(states.fly.states.forward, false);
			}
		}
	}

	public void State_Run(bool Is_Direction = false) {
		State_Set(states.id.run);
		
		if (Is_Direction == true) {
			om.Direction_Random();
		}
		
		// Same scheme as walk but with magnitude 40 to 50.
		om.phy.speed.x   = UnityEngine.Random.Range(states.run.speeds.min, states.run.speeds.max) * om.phy.direction;
		
		_Sprite_Set(
			str_Run,
			states.run.sprite.step,
			states.run.sprite.interval
		);
		om.Timer_Random(ref timer, ref time, states.run.times.min, states.run.times.max, 0);
	}
	
	private void State_Run_Update() {
		om.phy.speed.add.x   += om.phy.speed.x.TiMe();
	
		_Sprite_Loop();
		
		if (Term_Timer(ref timer, time, true)) {
			int Rnd   = UnityEngine.Random.Range(0, 4);
			
			if        (Rnd == 0) {
				State_Idle();
			} else if (Rnd == 1) {
				State_Walk(false);
			} else if (Rnd == 2) {
				State_Eat();
			} else if (Rnd == 3) {
				State_Fly(states.fly.states.forward, false);
			}
		}
	}

	public void State_Eat() {
		State_Set(states.id.eat);
		
		// Frame count 1 stops any automatic loop; State_Eat_Update advances the eat frames by
		// hand.
		_Sprite_Set(str_Eat, 1, states.eat.sprite.interval);
		Zero(ref step);
		om.Timer_Random(ref timer, ref time, states.eat.times.min, states.eat.times.max, 0);

		Zero(ref states.eat.number);
		// Int Range excludes its max, so the +1 makes the peck count 1, 2 or 3.
		states.eat.number_Max   = UnityEngine.Random.Range(states.eat.numbers.min, states.eat.numbers.max + 1);
	}
	
	/// <summary>
	/// Sub-step 0 waits the pre-peck delay and shows the next frame. Sub-step 1 waits one frame
	/// interval, drops back to frame 1 and counts a peck. Sub-step 2 waits, advances the frame and
	/// returns to 1. Sub-step 3 waits a new delay and then leaves. With number_Max 2 the flow is 0,
	/// 1 (count 1), 2, 1 (count 2), 3.
	/// </summary>
	private void State_Eat_Update() {
		if (step == 0) {
			if (Term_Timer_Step(ref step, ref timer, time, true)) {
				sprite.step++;
				_Sprite_Refresh(sprite.step);
			}
		} else if (step == 1) {
			if (Term_Timer(ref sprite.timer, sprite.time, true)) {
				One(ref sprite.step);
				_Sprite_Refresh(sprite.step);
				
				states.eat.number++;
				
				if (states.eat.number < states.eat.number_Max) {
					step++;
				} else {
					step                    = 3;
					om.Timer_Random(ref timer, ref time, states.eat.times.min, states.eat.times.max, 0);
				}
			}
		} else if (step == 2) {
			if (Term_Timer(ref sprite.timer, sprite.time, true)) {
				step--;
				sprite.step++;
				_Sprite_Refresh(sprite.step);
			}
		} else if (step == 3) {
			if (Term_Timer(ref timer, time, true)) {
				int Rnd   = UnityEngine.Random.Range(0, 4);
				
				if        (Rnd == 0) {
					State_Idle();
				} else if (Rnd == 1) {
					State_Walk(true);
				} else if (Rnd == 2) {
					State_Run(true);
				} else if (Rnd == 3) {
					State_Eat();
				} else if (Rnd == 4) {
					State_Fly(states.fly.states.forward, false);
				}
			}
		}
	}

	private void State_Swim(bool Is_Direction = false) {
		// Entered only from Physics_State_Renew on liquid contact, and left only when that contact
		// ends.
		State_Set(states.id.swim);
		
		if (Is_Direction == true) {
			om.Direction_Random();
		}
		
		// X magnitude is 0 to 20 (swim.speeds.x.min has no initialiser, so it is 0); y speed is 40
		// to 60 with no direction sign.
		om.phy.speed.x   = UnityEngine.Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
		om.phy.speed.y   = UnityEngine.Random.Range(states.swim.speeds.y.min, states.swim.speeds.y.max);
		
		// Swimming reuses the flying wing sprite and its interval.
		_Sprite_Set(
			str_Fly,
			states.fly.sprite.step,
			states.fly.sprite.interval._1
		);
		om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max, 0);
	}
	
	private void State_Swim_Update() {
		om.Speed_Add_Timer();

		State_Fly_Sprite_Run();

		// Each expiry picks a new direction and horizontal speed and sets time directly; the
		// vertical speed is left as it was.
		if (Term_Timer(ref timer, time, true)) {
			om.Direction_Random();
			
			om.phy.speed.x   = UnityEngine.Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
			time             = UnityEngine.Random.Range(states.swim.times.min,   states.swim.times.max);
		}
	}

	private void Init_State_Fly() {
		// Fly sub-state ids are numbered from 0, separate from the main state ids, and are
		// compared only against states.fly.state.
		int Num = 0;
		
		Order(ref Num, ref states.fly.states.fall   );
		Order(ref Num, ref states.fly.states.forward);
		Order(ref Num, ref states.fly.states._throw );
	}
	
	/// <summary>
	/// Fall keeps only a slow drift of 0 to 20, zeroes the vertical speed and starts a retarget
	/// timer. Forward launches at 40 to 60 across and 10 to 60 upward. Throw sets no speed here, so
	/// it keeps the current phy speed.
	/// </summary>
	private void State_Fly(int State, bool Is_Direction = false) {
		State_Set(states.id.fly);
		
		if (Is_Direction == true) {
			om.Direction_Random();
		}
		
		states.fly.state   = State;

		if (states.fly.state == states.fly.states.fall) {
			om.phy.speed.x   = UnityEngine.Random.Range(states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max)  * om.phy.direction;
			Set(ref om.phy.speed.y, 0f);
			om.Timer_Random(ref timer, ref time, states.fly.times.min, states.fly.times.max, 0);
		} else if (states.fly.state == states.fly.states.forward) {
			om.phy.speed.x   = UnityEngine.Random.Range(states.fly.speeds.forward .x.min, states.fly.speeds.forward .x.max) * om.phy.direction;
			om.phy.speed.y   = UnityEngine.Random.Range(states.fly.speeds.forward .y.min, states.fly.speeds.forward .y.max);
		}
		
		_Sprite_Set(
			str_Fly,
			states.fly.sprite.step,
			states.fly.sprite.interval._1
		);
	}
	
	private void State_Fly_Update() {
		om.Speed_Add_Timer();

		State_Fly_Sprite_Run();

		// Only a falling hen changes course on its timer; forward and thrown flight follow physics
		// until a landing ends the fly state.
		if (states.fly.state == states.fly.states.fall) {
			if (Term_Timer(ref timer, time, true)) {
				om.Direction_Random();
			
				om.phy.speed.x   = UnityEngine.Random.Range(states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction;
				time             = UnityEngine.Random.Range(states.fly.times.min, states.fly.times.max);
			}
		}
	}

	private void State_Fly_Sprite_Run() {
		// Loops the frames between step_Min and step_Max; frame 2 holds for 0.05 and the other
		// frames hold for 0.075, which gives the wing beat an uneven rhythm.
		if (Term_Timer_Step_Loop(ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time, true)) {
			if (sprite.step == 2) {
				Set(ref sprite.time, states.fly.sprite.interval._2);
			} else {
				Set(ref sprite.time, states.fly.sprite.interval._1);
			}
			_Sprite_Refresh(sprite.step);
		}
	}
		
	/// <summary>
	/// Landing keeps the current direction (false) and picks one of four ground states with equal
	/// chance.
	/// </summary>
	private void State_Fly_Grounded() {
		int Rnd   = UnityEngine.Random.Range(0, 4);
		
		if        (Rnd == 0) {
			State_Idle();
		} else if (Rnd == 1) {
			State_Walk(false);
		} else if (Rnd == 2) {
			State_Run(false);
		} else if (Rnd == 3) {
			State_Eat();
		}
	}


	public void State_Carry() {
		// Does not change om.state; while carried, _Update runs only State_Carry_Update, so the
		// pivot and sprite set here persist until pick-down or throw.
		PosSetY(om.pivot, sprite.position.carry);
		
		_Sprite_Set(
			str_Fly,
			states.fly.sprite.step,
			states.fly.sprite.interval._1
		);
		
		Sound_Reset();
		om.Sound_Play(_Sound._id.se.hen);
	}

	private void State_Carry_Update() {
		State_Fly_Sprite_Run();
	}

	public void State_Pick_Down() {
		PosSetY(om.pivot, sprite.position.standard);

		State_Idle();
	}
	
	public void State_Throw() {
		PosSetY(om.pivot, sprite.position.standard);
		
		State_Fly(states.fly.states._throw, false);
		// Cuts whatever horizontal speed om.phy holds to a quarter, e.g. 40 becomes 10.
		om.phy.speed.x    *= states._throw.speed_Down_Rate;
		
		Sound_Reset();
		om.Sound_Play(_Sound._id.se.hen);
	}
	
	
	//# ==========================================
	//#   Physics
	//# ==========================================
	private void Init_Physics() {
		// Creates a 10 by 10 body at the origin, using the pivot type registered for this kind in
		// _Objects.objects.
		mag.physics._New(ref om.phy, Vector2.zero, _physics.size.width, _physics.size.height, _Objects.objects[om.kind_Id].position_Pivot_Type);

		Set(ref om._physics.gravity,   _physics.speed.gravity);
		Set(ref om._physics.fall_limit,_physics.speed.fall_limit);
	}
	
	/// <summary>
	/// Physics_Prev and Gravity run every frame. Speed limiting, slope, collision and state renewal
	/// run only when Term_Physics passes. Renewal follows Physics_Check so that contacts reflect
	/// this frame's movement.
	/// </summary>
	private void Physics() {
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
	
	private void Physics_Slope() {
		// Slope following applies only to the two ground-moving states.
		if ((om.state == states.id.walk) || (om.state == states.id.run)) {
			mag.physics.Slope(ref om.phy, true);
		}
	}
		
	private void Physics_After() {
		// _physics.speed.fall has no initialiser, so 0 is passed.
		om.Term__Speed_Y__Heading(
			_physics.speed.fall
		);
	}
	
	/// <summary>
	/// The checks are ordered and the first match returns, so liquid beats everything: a walking
	/// hen that drops straight into water becomes a swimmer, not a faller. Leaving liquid launches
	/// a forward flight in a random direction.
	/// </summary>
	private void Physics_State_Renew() {
		
		om.Term_Effect_Liquid_In();
		om.Term_Effect_Liquid_Out();
		
		if (mag.physics.Term_Contact_Liquid(om.phy) == true) {
			if (om.state != states.id.swim) {
				State_Swim(false);
				return;
			}
		} else {
			if (om.state == states.id.swim) {
				State_Fly(states.fly.states.forward, true);
				return;
			}
		}
		
		// Any ground state that loses bottom contact switches to a fall, which stops ground states
		// from hanging in the air.
		if ((om.state == states.id.idle) || (om.state == states.id.squat) || (om.state == states.id.walk) || (om.state == states.id.run) || (om.state == states.id.eat)) {
			if (om.phy.contact.bottom == false) {
				State_Fly(states.fly.states.fall, false);
				return;
			}
		}
		
		if ((om.state == states.id.fly) && (mag.physics.Term_Contact_Liquid(om.phy) == false) && (om.phy.contact.bottom == true)) {
			State_Fly_Grounded();
			return;
		}
		
		// Only moving ground states react to horizontal borders; idle, squat and eat ignore them.
		if ((om.state == states.id.walk) || (om.state == states.id.run)) {
			if (mag.physics.Term_Movement_Border_Horizontal(om.phy) == true) {
				State_Wall();
				return;
			}
		}
	}
	
	private void Physics_Update() {
		Gravity();
	}
	
	private void Gravity() {
		// Gravity applies only when the hen is airborne and out of liquid: 200 per unit time,
		// capped at the fall limit of -50.
		if ((om.phy.contact.bottom == false) && (mag.physics.Term_Contact_Liquid(om.phy) == false)) {
			mag.physics.Gravity_Run(ref om.phy, _physics.speed.gravity, _physics.speed.fall_limit);
		}
	}
	
	
	
	//# ==========================================
	//#   Sound
	//# ==========================================
	private void Sound_Reset() {
		// Restarts the cluck countdown with a 5 to 20 interval; Init, carry and throw call it so
		// that a scripted cluck is not followed at once by a timed one.
		Zero(ref __sound.timer);
		Set (ref __sound.time, 	UnityEngine.Random.Range(__sound.times.min, __sound.times.max));
	}

	private void Sound_Run() {
		if (Term_Timer(ref __sound.timer, __sound.time, true)) {
			om.Sound_Play(_Sound._id.se.hen);
		}
	}



//# ==========================================
//#   Sprite
//# ==========================================
	private void _Sprite_Set(string Sprite_Name, int Step, float Interval) {
		// Frames run from 1 to Step; e.g. walk gets frames 1 to 6 at 0.1 each under the name
		// prefix + str_Walk.
		Sprite_Set(
			ref om.sprites     [0],
			ref om.sprite_Names[0],
			this.sprite_Name + Sprite_Name,
			ref sprite.step_Min, 1,
			ref sprite.step_Max, Step,
			ref sprite.step, ref sprite.timer, ref sprite.time, Interval
		);
	}

	private void _Sprite_Name_Set(string Sprite_Name) {
		Set(ref om.sprite_Names[0], this.sprite_Name + Sprite_Name);
	}

	/// <summary>
	/// With the default Step of 0, the current name is refreshed at frame 0.
	/// </summary>
	private void _Sprite_Refresh(int Step = 0) {
		Sprite_Refresh(ref om.sprites[0], om.sprite_Names[0], Step);
	}
	
	private void _Sprite_Loop() {
		Sprite_Loop(
			ref sprite.timer, sprite.time,
			ref sprite.step,
			sprite.step_Min, sprite.step_Max,
			ref om.sprites[0], om.sprite_Names[0]
		);
	}



	/// <summary>
	/// Per-state tuning values plus the runtime ids filled in by Init_State and Init_State_Fly.
	/// </summary>
	public class States {
		public Id            id            = new Id();
		public Idle          idle          = new Idle();
		public Squat         squat         = new Squat();
		public Walk          walk          = new Walk();
		public Run           run           = new Run();
		public Eat           eat           = new Eat();
		public Swim          swim          = new Swim();
		public Fly           fly           = new Fly();
		public _Throw        _throw        = new _Throw();

		public class Id {
			public int   idle;
			public int   squat;
			public int   walk;
			public int   run;
			public int   eat;
			public int   swim;
			public int   fly;
		}


		public class Idle {
			public Times         times         = new Times();
			public Sprite        sprite        = new Sprite();
			public class Times {
				public readonly float min = 0.5f;
				public readonly float max = 3.0f;
			}
			public class Sprite {
				public readonly int   step = 2;
				public readonly float interval = 0.1f;
			}
		}

		public class Squat {
			public Times         times         = new Times();
			public class Times {
				public readonly float min = 1.0f;
				public readonly float max = 5.0f;
			}
		}

		public class Walk {
			public Speeds        speeds        = new Speeds();
			public Times         times         = new Times();
			public Sprite        sprite        = new Sprite();
			public class Speeds {
				public readonly float  min      =  5;
				public readonly float  max      = 20;
			}
			public class Times {
				public readonly float min = 0.5f;
				public readonly float max = 3.0f;
			}
			public class Sprite {
				public readonly int   step = 6;
				public readonly float interval = 0.1f;
			}
		}

		public class Run {
			public Speeds        speeds        = new Speeds();
			public Times         times         = new Times();
			public Sprite        sprite        = new Sprite();
			public class Speeds {
				public readonly float  min      = 40;
				public readonly float  max      = 50;
			}
			public class Times {
				public readonly float min = 1.0f;
				public readonly float max = 3.0f;
			}
			public class Sprite {
				public readonly int   step = 6;
				public readonly float interval = 0.05f;
			}
		}

		public class Eat {
			/// <summary>
			/// Runtime peck counter and target for the current eat; both are reset by State_Eat.
			/// </summary>
			public int           number,      number_Max;
			public Numbers       numbers       = new Numbers();
			public Times         times         = new Times();
			public Sprite        sprite        = new Sprite();
			public class Numbers {
				public readonly int   min      = 1;
				public readonly int   max      = 3;
			}
			public class Times {
				public readonly float min = 0.1f;
				public readonly float max = 2.0f;
			}
			public class Sprite {
				public readonly float  interval = 0.075f;
			}
		}

		public class Swim {
			public Speeds        speeds        = new Speeds();
			public Times         times         = new Times();
			public class Speeds {
				public Y             y             = new Y();
				public X             x             = new X();
				public class Y {
					public readonly float  min      = 40;
					public readonly float  max      = 60;
				}
				public class X {
					/// <summary>
					/// No initialiser, so 0.
					/// </summary>
					public readonly float  min;
					public readonly float  max      = 20;
				}
			}
			public class Times {
				public readonly float  min        = 1.0f;
				public readonly float  max        = 3.0f;
			}
		}

		public class Fly {
			/// <summary>
			/// Active fly sub-state: fall, forward or _throw.
			/// </summary>
			public int           state;
			public States        states        = new States();
			public Speeds        speeds        = new Speeds();
			public Times         times         = new Times();
			public Sprite        sprite        = new Sprite();
			public class States {
				public int   fall;
				public int   forward;
				public int   _throw;
			}
			public class Speeds {
				public Vertical      vertical      = new Vertical();
				public Forward       forward       = new Forward();
				public class Vertical {
					public X             x             = new X();
					public class X {
						/// <summary>
						/// No initialiser, so falling drift ranges from 0 to 20.
						/// </summary>
						public readonly float min;
						public readonly float max      =  20;
					}
				}
				public class Forward {
					public X             x             = new X();
					public Y             y             = new Y();
					public class X {
						public readonly float min      =  40;
						public readonly float max      =  60;
					}
					public class Y {
						public readonly float min      =  10;
						public readonly float max      =  60;
					}
				}
			}
			public class Times {
				public readonly float  min        = 1.0f;
				public readonly float  max        = 10f;
			}
			public class Sprite {
				public readonly int   step = 3;
				public Interval      interval      = new Interval();
				public class Interval {
					public readonly float _1  = 0.075f;
					public readonly float _2  = 0.050f;
				}
			}
		}

		public class _Throw {
			public readonly float  speed_Down_Rate   = 0.25f;
		}
	}

	public class Sprite {
		/// <summary>
		/// Runtime animation cursor shared by every state: current frame, frame bounds and frame
		/// timer.
		/// </summary>
		public int                       step,        step_Min,   step_Max;
		public float                     timer;       public float time;
		public Size                      size          = new Size();
		public Position                  position      = new Position();
		public class Size {
			public readonly float  width      = 10;
			public readonly float  height     = 10;
		}
		public class Position {
			/// <summary>
			/// Pivot Y values: standard on the ground, carry while held.
			/// </summary>
			public readonly int   standard = 7;
			public readonly int   carry    = 5;
		}
	}

	public class _Physics {
		public Size          size          = new Size();
		public Speed        speed        = new Speed();
		public class Size {
			public readonly float  width      = 10;
			public readonly float  height     = 10;
		}
		public class Speed {
			public readonly float fall;
			public readonly float gravity    = 200;
			public readonly float fall_limit = -50;
			/// <summary>
			/// Readonly tuning values; gravity and fall_limit are also copied onto om._physics in
			/// Init_Physics.
			/// </summary>
			public readonly float heading    = -10;
		}
	}

	public class __Sound {
		/// <summary>
		/// Countdown until the next timed cluck, played by Sound_Run only while the hen is
		/// simulated on screen.
		/// </summary>
		public float timer; public float time;
		public Times           times         = new Times();
		public class Times {
			public readonly float min = 5.0f;
			public readonly float max = 20f;
		}
	}
}
