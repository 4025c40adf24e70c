/*
 * Runs one horse through a frame-by-frame state machine (idle, look, eat, leg, walk, turn, jump,
 * swim, underwater) and keeps its layered sprite parts, pivots, sounds and physics in step with
 * it. _Update first runs the current state's update method, then steps physics, and
 * Physics__State__Renew may then switch state from what the collision checks found. Each state
 * entry method resets the shared step, timer, time and number fields and picks a sprite pose; its
 * update advances timers and frames, and when time runs out it picks the next state at random.
 * Pose methods rebuild each part's sprite name from a base name plus suffixes, refresh the frames
 * and move the eye, marking, nostril, hair and tail pivots. Init must run before anything else
 * because it assigns the ids every comparison uses; the public Ride__, Carry and Throw methods let
 * outside code pose the horse while it is ridden or carried.
 */
using UnityEngine;
using static MyExtension;


/// <summary>
/// Has no per-frame hook of its own: the owner calls Init once and then _Update each frame, and the
/// nested classes at the end hold the tunables and the ids that Init assigns.
/// </summary>
public class Objects__Horse:MyBehaviour {
	/// <summary>
	/// Copied from om.mag in Init, so it stays unset until Init runs; physics, tile, sound and
	/// blink-timing lookups all go through it.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Shared object core: state id, physics body (phy), sprite arrays, pivot, direction and effect
	/// helpers all live here, and Init reads om.mag, so this must be assigned before Init.
	/// </summary>
	public Objects__Main om;


	[HideInInspector]
	public __State __state = new __State();


	[HideInInspector]
	public __Sprite __sprite = new __Sprite();


	/// <summary>
	/// Wall flags written by the collision handlers and read when choosing what to do at a wall;
	/// size feeds Physics__Init and the effect offset in Init.
	/// </summary>
	public _Physics _physics = new _Physics();


	[HideInInspector]
	public __Sound __sound = new __Sound();


	[HideInInspector]
	public _Ride _ride = new _Ride();


	/// <summary>
	/// Five pivots moved by every full pose method; the swim, underwater and trot refreshes change
	/// only some of their coordinates, so a pose entry must run before its refresh.
	/// </summary>
	public GameObject hair_Pivot;
	public GameObject tail_Pivot;
	public GameObject eyes_Pivot;
	public GameObject marking_Pivot;
	public GameObject nostril_Pivot;


	/// <summary>
	/// State-local values shared by all states: step is a sub-phase or expiry counter, timer and
	/// time the state countdown, number the remaining eat bouts or leg repeats. Each entry method
	/// sets the ones its update reads.
	/// </summary>
	int step;
	float timer;
	float time;
	int number;


	// Init *
	public void Init(int Direction) {

		// Order matters: mag is cached first because the init helpers read it, State__Init assigns
		// the ids, Physics__Init creates om.phy before its size is used, Sprite__Init fills the
		// ids and names that the idle pose indexes, and State__Idle runs last because it relies on
		// all of them.
		mag = om.mag;

		State__Init();
		Physics__Init();
		// Half of the body height, so 20 gives 10, becomes the vertical offset for om's effects.
		Set(ref om._effect.position_Y_Offset, Half(_physics.size.height));
		Sprite__Init();
		Sound__Init();
		Ride__Init();

		// Facing is set before the first state so the idle pose starts from a known direction.
		om.Direction_Init(Direction);
		State__Idle(true, true);
	}
	// Init *


	// Update *
	public void _Update() {
		// Three cases per frame: an active horse on display runs its state and then physics, an
		// active one off display only goes to the removal check, and a carried horse only animates
		// its eyes.
		if(om.Term_Update()) {
			if(om.Term_Is_Display(false)) {
				// Runs before State__Update, whose walk, jump, swim and underwater updates call
				// om.Speed_Add_Timer, and Position_Save runs after physics has moved the body.
				om.Speed_Add_Zero();
				State__Update();
				Physics__Update();
				om.Position_Save(false);
			} else {
				om.Display_Outside_Check_Remove();
			}
		} else if(om.Term_Carry()) {
			State__Carry__Update();
		}
	}
	// Update *


	// State *
	void State__Init() {
		// Assigns state ids first, then the eat, leg and jump sub-step ids; until these run every
		// id field is 0 and State__Update would take its first branch for any state.
		State__Init__Id();
		State__Eat__Init();
		State__Leg__Init();
		State__Jump__Init();
	}
	void State__Init__Id() {
		// Horse state ids continue from the shared standard value in mag.objects, unlike the local
		// step enums, which restart their counter at -1. State__Update and the Term__State checks
		// need all of these ids to be distinct.
		int a = om.mag.objects.__state._id.standard;
		Order(ref a, ref __state._id.idle);
		Order(ref a, ref __state._id.look);
		Order(ref a, ref __state._id.eat);
		Order(ref a, ref __state._id.leg);
		Order(ref a, ref __state._id.walk);
		Order(ref a, ref __state._id.turn);
		Order(ref a, ref __state._id.jump);
		Order(ref a, ref __state._id.swim.forward);
		Order(ref a, ref __state._id.swim.turn);
		Order(ref a, ref __state._id.underwater);
	}
	void State__Update() {
		// Exactly one branch runs per frame; a state id not listed here runs no update, though
		// physics still runs.
		if(om.state == __state._id.idle) {
			State__Idle__Update();
		} else if(om.state == __state._id.look) {
			State__Look__Update();
		} else if(om.state == __state._id.eat) {
			State__Eat__Update();
		} else if(om.state == __state._id.leg) {
			State__Leg__Update();
		} else if(om.state == __state._id.walk) {
			State__Walk__Update();
		} else if(om.state == __state._id.turn) {
			State__Turn__Update();
		} else if(om.state == __state._id.jump) {
			State__Jump__Update();
		} else if(om.state == __state._id.swim.forward) {
			State__Swim__Forward__Update();
		} else if(om.state == __state._id.swim.turn) {
			State__Swim__Turn__Update();
		} else if(om.state == __state._id.underwater) {
			State__Underwater__Update();
		}
	}
	void State__Set(int State) {
		// Writes om.state, which Physics__State__Renew, the Term__State checks and outside code
		// compare against these ids.
		Set(ref om.state, State);
	}
	void State__Idle(bool Eyes_Reset = true, bool Tail_Reset = true) {
		// Stops the body, shows the side idle pose and draws an idle length between 0.5 and 3. The
		// two flags let a caller keep the current blink and tail animation running across the
		// change instead of restarting them.
		State__Set(__state._id.idle);
		om.Speed_Zero();
		Sprite__Idle__Side();
		om.Timer_Random(ref timer, ref time, __state.idle._time.min, __state.idle._time.max);
		Sprite__Eyes__Reset__Check(Eyes_Reset);
		Sprite__Tail__Reset__Check(Tail_Reset);
	}
	void State__Idle__Update() {
		Sprite__Eyes__Update();
		Sprite__Tail__Update();
		// Eyes, tail and sound keep animating every frame; only when the idle time runs out is a
		// successor picked.
		if(Term_Timer(ref timer, time)) {
			State__Idle__End();
		}
		Sound__Sound__Update();
	}
	void State__Idle__End() {
		// Random.Range(0, 6) yields 0 to 5: 0 look, 1 eat, 2 leg, 3 turn, and 4 or 5 walk, so
		// walking is twice as likely as any other single choice. Walking needs no wall in front,
		// and a blocked walk becomes a turn.
		int a = UnityEngine.Random.Range(0, 6);
		if(a == 0) {
			State__Look(false, false);
		} else if(a == 1) {
			// Eating also needs every tile below the body to have its top border enabled; when
			// either test fails this branch starts no new state.
			if(!_physics.wall.front && Term__State__Eat()) {
				State__Eat(false);
			}
		} else if(a == 2) {
			State__Leg(false, false);
		} else if(a == 3) {
			State__Turn(true, false, true);
		} else {
			if(!_physics.wall.front) {
				State__Walk(false, true);
			} else {
				State__Turn(true, false, true);
			}
		}
	}
	void State__Look(bool Eyes_Reset = true, bool Tail_Reset = true) {
		// Same as idle but with the look pose; it reuses the idle length range of 0.5 to 3.
		State__Set(__state._id.look);
		om.Speed_Zero();
		Sprite__Look();
		om.Timer_Random(ref timer, ref time, __state.idle._time.min, __state.idle._time.max);
		Sprite__Eyes__Reset__Check(Eyes_Reset);
		Sprite__Tail__Reset__Check(Tail_Reset);
	}
	void State__Look__Update() {
		Sprite__Eyes__Update();
		Sprite__Tail__Update();
		if(Term_Timer(ref timer, time)) {
			State__Look__End();
		}
		Sound__Sound__Update();
	}
	void State__Look__End() {
		// Mirrors State__Idle__End with look replaced by idle: 0 idle, 1 eat, 2 leg, 3 turn, and 4
		// or 5 walk, or turn when a wall is in front.
		int a = UnityEngine.Random.Range(0, 6);
		if(a == 0) {
			State__Idle(false, false);
		} else if(a == 1) {
			if(!_physics.wall.front && Term__State__Eat()) {
				State__Eat(false);
			}
		} else if(a == 2) {
			State__Leg(false, false);
		} else if(a == 3) {
			State__Turn(true, false, true);
		} else {
			if(!_physics.wall.front) {
				State__Walk(false, true);
			} else {
				State__Turn(true, false, true);
			}
		}
	}


	// Eat *
	void State__Eat__Init() {
		// Step ids count up from -1 in this order. The eating phase reaches rest by letting
		// Term_Timer_Step advance step itself, so rest must directly follow eating here.
		int a = -1;
		Order(ref a, ref __state.eat._step.start);
		Order(ref a, ref __state.eat._step.eating);
		Order(ref a, ref __state.eat._step.rest);
		Order(ref a, ref __state.eat._step.end);
	}
	void State__Eat(bool Tail_Reset = true) {
		// Starts the start phase on sprite frame 1 with 0.1 per frame and the first ready pose.
		// Unlike the other entries, the eyes are always reset, since the ready poses show and hide
		// the eyeball themselves.
		State__Set(__state._id.eat);
		om.Speed_Zero();
		Set(ref step, __state.eat._step.start);
		One(ref __sprite.step);
		Zero(ref __sprite.timer);
		Set(ref __sprite.time, __state.eat.interval._1);
		Sprite__Eat__Ready_1();
		// The +1 makes the upper bound inclusive for the int Random.Range: Range(1, 6) gives 1 to
		// 5 eating bouts.
		Set(ref number, UnityEngine.Random.Range(__state.eat._number.min, __state.eat._number.max + 1));
		Sprite__Eyes__Reset();
		Sprite__Tail__Reset__Check(Tail_Reset);
	}
	void State__Eat__Update() {
		// Eyes are not updated here, so no blink runs while eating; the tail keeps its own
		// animation.
		Sprite__Tail__Update();
		State__Eat__Update__Step();
		Sound__Sound__Update();
	}
	/// <summary>
	/// Four phases: start shows ready 1 then ready 2 at 0.1 per frame, eating alternates body
	/// frames 1 and 2 every 0.2 for 2 to 6, rest holds for 1 to 3, and end shows ready 2 then ready
	/// 1 before the next state. Example with number 2: start, eating, rest, eating, rest, end.
	/// </summary>
	void State__Eat__Update__Step() {
		if(step == __state.eat._step.start) {
			// The frame counter starts at 1; the first expiry makes it 2 and shows ready 2, the
			// second makes it 3 and enters eating.
			if(Term_Timer_Step(ref __sprite.step, ref __sprite.timer, __sprite.time)) {
				if(__sprite.step == 2) {
					Sprite__Eat__Ready_2();
				} else {
					// step ++ lands on eating because eating directly follows start in
					// State__Eat__Init; the next call also sets it explicitly.
					step ++;
					State__Eat__Update__Step__To__Eating();
					Sprite__Eat__Eating();
				}
			}
		} else if(step == __state.eat._step.eating) {
			// Here the state step is the counter: when the eating time runs out Term_Timer_Step
			// advances step to rest, and time is replaced by a rest length of 1 to 3.
			if(Term_Timer_Step(ref step, ref timer, time)) {
				Set(ref time, UnityEngine.Random.Range(__state.eat._time.rest.min, __state.eat._time.rest.max));
				Sprite__Eat__Rest__Refresh();
			} else {
				// While eating continues, the body frame loops between 1 and 2 every 0.2.
				if(Term_Timer_Step_Loop(ref __sprite.step, 1, 2, ref __sprite.timer, __sprite.time)) {
					Sprite__Eat__Eating__Refresh__Body();
				}
			}
		} else if(step == __state.eat._step.rest) {
			if(Term_Timer(ref timer, time)) {
				// One bout is done: with bouts left the head goes down again, otherwise the end
				// phase replays the ready poses in reverse, starting from ready 2 at 0.1 per
				// frame.
				number --;
				if(number > 0) {
					State__Eat__Update__Step__To__Eating();
					Sprite__Eat__Eating__Refresh();
				} else {
					Set(ref step, __state.eat._step.end);
					One(ref __sprite.step);
					Zero(ref __sprite.timer);
					Set(ref __sprite.time, __state.eat.interval._1);
					Sprite__Eat__Ready_2();
				}
			}
		} else if(step == __state.eat._step.end) {
			// Mirror of the start phase: frame 2 shows ready 1, frame 3 leaves the eat state.
			if(Term_Timer_Step(ref __sprite.step, ref __sprite.timer, __sprite.time)) {
				if(__sprite.step == 2) {
					Sprite__Eat__Ready_1();
				} else {
					State__Eat__End();
				}
			}
		}
	}
	/// <summary>
	/// Shared by the start and rest phases: picks an eating length of 2 to 6 and restarts the 0.2
	/// body-frame cycle at frame 1.
	/// </summary>
	void State__Eat__Update__Step__To__Eating() {
		Set(ref step, __state.eat._step.eating);
		Set(ref time, UnityEngine.Random.Range(__state.eat._time.eating.min, __state.eat._time.eating.max));
		One(ref __sprite.step);
		Zero(ref __sprite.timer);
		Set(ref __sprite.time, __state.eat.interval._2);
	}
	void State__Eat__End() {
		// Range(0, 4) gives each choice a quarter: 0 idle, 1 look with a fresh tail, 2 leg, 3 walk
		// with the walking tail.
		int a = UnityEngine.Random.Range(0, 4);
		if(a == 0) {
			State__Idle(false, false);
		} else if(a == 1) {
			State__Look(false, true);
		} else if(a == 2) {
			State__Leg(false, false);
		} else {
			State__Walk(false, true);
		}
	}
	bool Term__State__Eat() {
		// True only when every tile in the lower-bottom list of the current timing has its
		// top-border collider enabled; one tile without it blocks eating, and an empty list
		// passes.
		for(int a = 0; a < om.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list.Count; a ++) {
			if(!om.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list[a].colliders[mag.tile._collider.border.top.enable]) {
				return false;
			}
		}
		return true;
	}


	// Leg *
	void State__Leg__Init() {
		// start, loop and end must stay consecutive in this order, because
		// State__Leg__Update__Step moves from start to loop and from loop to end with step ++.
		int a = -1;
		Order(ref a, ref __state.leg._step.start);
		Order(ref a, ref __state.leg._step.loop);
		Order(ref a, ref __state.leg._step.end);
	}
	void State__Leg(bool Eyes_Reset = true, bool Tail_Reset = true) {
		// Starts the start phase on frame 1 at 0.1 per frame with 1 to 3 loop repeats; the +1
		// again makes the int range inclusive.
		State__Set(__state._id.leg);
		om.Speed_Zero();
		Set(ref step, __state.leg._step.start);
		One(ref __sprite.step);
		Zero(ref __sprite.timer);
		Set(ref __sprite.time, __state.leg.interval._1);
		Sprite__Leg();
		Set(ref number, UnityEngine.Random.Range(__state.leg._number.min, __state.leg._number.max + 1));
		Sprite__Eyes__Reset__Check(Eyes_Reset);
		Sprite__Tail__Reset__Check(Tail_Reset);
	}
	void State__Leg__Update() {
		// The tail is advanced only while wagging or swinging, so an idle tail holds its pose and
		// cannot start a new wag during this state, and no call sounds play.
		Sprite__Eyes__Update();
		if(__sprite.tail.state == __sprite.tail._state.wag || __sprite.tail.state == __sprite.tail._state.action) {
			Sprite__Tail__Update();
		}
		State__Leg__Update__Step();
	}
	void State__Leg__Update__Step() {
		// Start phase: frame 1 lasts 0.1, frame 2 lasts 0.4, and the third expiry moves step ++
		// into loop at frame 1, swings the tail and plays a footstep.
		if(step == __state.leg._step.start) {
			if(Term_Timer_Step(ref __sprite.step, ref __sprite.timer, __sprite.time)) {
				if(__sprite.step == 2) {
					Set(ref __sprite.time, __state.leg.interval._2);
				} else {
					step ++;
					One(ref __sprite.step);
					Set(ref __sprite.time, __state.leg.interval._1);
					State__Leg__Tail();
					Sound__Leg();
				}
				Sprite__Leg__Refresh(step, __sprite.step);
			}
		} else if(step == __state.leg._step.loop) {
			// Loop frames 1 and 2 last 0.1, frame 3 lasts 0.4, and reaching 4 wraps to frame 1 and
			// spends one repeat. Example with number 2: a footstep sounds on entering the loop,
			// another after the first repeat, and the second repeat moves step ++ to end.
			if(Term_Timer_Step(ref __sprite.step, ref __sprite.timer, __sprite.time)) {
				if(__sprite.step == 3) {
					Set(ref __sprite.time, __state.leg.interval._2);
				} else if(__sprite.step == 4) {
					One(ref __sprite.step);
					Set(ref __sprite.time, __state.leg.interval._1);
					number --;
					if(number == 0) {
						step ++;
					} else {
						State__Leg__Tail();
						Sound__Leg();
					}
				}
				// Runs on every expiry; Sprite__Leg__Refresh turns the phase and frame pair into a
				// body and leg pose.
				Sprite__Leg__Refresh(step, __sprite.step);
			}
		} else if(step == __state.leg._step.end) {
			// The end phase holds pose 1 for one 0.1 interval before picking a successor.
			if(Term_Timer(ref __sprite.timer, __sprite.time)) {
				State__Leg__End();
			}
		}
	}
	void State__Leg__Tail() {
		// A running wag is left alone; otherwise the tail plays its two-step action swing.
		if(__sprite.tail.state != __sprite.tail._state.wag) {
			Sprite__Tail__Action();
		}
	}
	void State__Leg__End() {
		// Range(0, 5): 0 idle, 1 look, 2 eat if possible, and 3 or 4 walk, or turn when a wall is
		// in front.
		int a = UnityEngine.Random.Range(0, 5);
		if(a == 0) {
			State__Idle(false, false);
		} else if(a == 1) {
			State__Look(false, false);
		} else if(a == 2) {
			if(!_physics.wall.front && Term__State__Eat()) {
				State__Eat(false);
			}
		} else {
			if(!_physics.wall.front) {
				State__Walk(false, true);
			} else {
				State__Turn(true, false, true);
			}
		}
	}


	// Walk *
	void State__Walk(bool Eyes_Reset = true, bool Tail_Reset = true) {
		// Speed x is a random 10 to 15 multiplied by om.phy.direction; wall flags are cleared, the
		// sprite loop runs 10 frames at 0.15, and the walk lasts 1 to 10.
		State__Set(__state._id.walk);
		om.Speed_Zero();
		Set(ref om.phy.speed.x, UnityEngine.Random.Range(__state.walk.speed.min, __state.walk.speed.max) * om.phy.direction);
		Physics__Wall__Reset();
		Sprite__Step__Time(__sprite._step.walk, __sprite.interval.walk);
		Sprite__Walk__Side();
		Sprite__Eyes__Reset__Check(Eyes_Reset);
		// With Tail_Reset false the tail keeps its current animation, as when a turn hands over to
		// walking.
		if(Tail_Reset) {
			Sprite__Tail__Walk();
		}
		// The state timer is cleared explicitly because the previous state may have left it partly
		// run.
		Zero(ref timer);
		Set(ref time, UnityEngine.Random.Range(__state.walk._time.min, __state.walk._time.max));
	}
	void State__Walk__Update() {
		Sprite__Eyes__Update();
		Sprite__Tail__Update();
		// Frames loop from 1 to 10; walking speed is applied through Speed_Add_Timer only while
		// the walk time remains, so the frame that ends the walk adds none.
		if(Term_Timer_Step_Loop(ref __sprite.step, __sprite._step.min, __sprite._step.max, ref __sprite.timer, __sprite.time)) {
			Sprite__Walk__Side__Refresh();
		}
		if(Term_Timer(ref timer, time)) {
			State__Walk__End();
		} else {
			om.Speed_Add_Timer();
		}
		Sound__Sound__Update();
	}
	/// <summary>
	/// Range(0, 4): 0 idle, 1 look, 2 eat if the ground allows, 3 leg; the eat branch uses the
	/// default flags and so resets the tail.
	/// </summary>
	void State__Walk__End() {
		int a = UnityEngine.Random.Range(0, 4);
		if(a == 0) {
			State__Idle(false, true);
		} else if(a == 1) {
			State__Look(false, true);
		} else if(a == 2) {
			if(Term__State__Eat()) {
				State__Eat();
			}
		} else {
			State__Leg(false, true);
		}
	}
	/// <summary>
	/// Called from Physics__State__Renew when a walk hits a horizontal border. It marks the front
	/// wall, then probes behind and above; with open space above the horse jumps 2 times in 5 when
	/// nothing is behind it (otherwise idle, look or turn), and 2 times in 4 when its way back is
	/// also walled, since turning is dropped then.
	/// </summary>
	void State__Walk__Wall() {
		True(ref _physics.wall.front);
		Active(ref _physics.wall.back, Term__Physics__Wall__Back());
		Active(ref _physics.wall.top, Term__Physics__Wall__Top());
		if(!_physics.wall.top && !_physics.wall.back) {
			int a = UnityEngine.Random.Range(0, 5);
			if(a == 0) {
				State__Idle(false, true);
			} else if(a == 1) {
				State__Look(false, true);
			} else if(a == 2) {
				State__Turn(false, false, false);
			} else {
				State__Jump(__state.jump._state.up, true);
			}
			return;
		} else if(!_physics.wall.top && _physics.wall.back) {
			int a = UnityEngine.Random.Range(0, 4);
			if(a == 0) {
				State__Idle(false, true);
			} else if(a == 1) {
				State__Look(false, true);
			} else {
				State__Jump(__state.jump._state.up, true);
			}
			return;
		} else if(_physics.wall.top && _physics.wall.back) {
			int a = UnityEngine.Random.Range(0, 2);
			if(a == 0) {
				State__Idle(false, true);
			} else if(a == 1) {
				State__Look(false, true);
			}
		}
		// Reached only when a ceiling was found above the wall; the horse ends up idle.
		State__Idle(false, true);
	}
	/// <summary>
	/// Stops, clears wall flags and plays the front-facing walk frames. step counts expiries of the
	/// 0.1 turn time: the first flips the facing, the second hands over to walking.
	/// </summary>
	void State__Turn(bool Sprite_Step__Reset = true, bool Eyes_Reset = true, bool Tail_Reset = true) {
		State__Set(__state._id.turn);
		om.Speed_Zero();
		Physics__Wall__Reset();
		if(Sprite_Step__Reset) {
			Sprite__Step__Time(__sprite._step.walk, __sprite.interval.walk);
		}
		Sprite__Walk__Standard();
		Sprite__Eyes__Reset__Check(Eyes_Reset);
		if(Tail_Reset) {
			Sprite__Tail__Walk();
		}
		Zero(ref step);
		Zero(ref timer);
		Set(ref time, __state.turn.time);
	}
	void State__Turn__Update() {
		Sprite__Eyes__Update();
		Sprite__Tail__Update();
		if(Term_Timer_Step_Loop(ref __sprite.step, __sprite._step.min, __sprite._step.max, ref __sprite.timer, __sprite.time)) {
			Sprite__Walk__Standard__Refresh();
		}
		// Example: at the first 0.1 expiry step becomes 1 and om.Direction_Change flips the
		// facing; at the second, step is 2 and State__Turn__End starts a walk in the new
		// direction.
		if(Term_Timer_Step(ref step, ref timer, time)) {
			if(step == 1) {
				om.Direction_Change();
			} else {
				State__Turn__End();
			}
		}
	}
	void State__Turn__End() {
		// False for both flags carries the blink and the walking tail over into the walk.
		State__Walk(false, false);
	}


	// Jump *
	void State__Jump__Init() {
		// Jump kinds (how the jump starts) and jump steps (which pose is shown) are separate
		// enums, both counted from -1.
		State__Jump__Init__State();
		State__Jump__Init__Step();
	}
	void State__Jump__Init__State() {
		int a = -1;
		Order(ref a, ref __state.jump._state.fall);
		Order(ref a, ref __state.jump._state.up);
		Order(ref a, ref __state.jump._state._throw);
	}
	void State__Jump__Init__Step() {
		int a = -1;
		Order(ref a, ref __state.jump._step.up);
		Order(ref a, ref __state.jump._step.middle);
		Order(ref a, ref __state.jump._step.down);
	}
	/// <summary>
	/// Common entry for falls, jumps and throws: the kind decides whether speed is set, the
	/// starting pose step is then derived from the resulting vertical speed, and hair and tail loop
	/// over 2 frames at 0.075.
	/// </summary>
	void State__Jump(int State, bool Eyes_Reset = true) {
		State__Set(__state._id.jump);
		Physics__Wall__Reset();
		Sprite__Step__Time(__sprite._step.jump, __sprite.interval.jump);
		State__Jump__Speed(State);
		State__Jump__Step(State);
		State__Jump__Sprite();
		Sprite__Eyes__Reset__Check(Eyes_Reset);
	}
	void State__Jump__Speed(int State) {
		// fall zeroes only the vertical speed, up draws x 50 to 80 times the direction and y 100
		// to 120, and _throw changes nothing, keeping whatever speed the caller set.
		if(State == __state.jump._state.fall) {
			Zero(ref om.phy.speed.y);
		} else if(State == __state.jump._state.up) {
			Set(ref om.phy.speed.x, UnityEngine.Random.Range(__state.jump.speed.up.x.min, __state.jump.speed.up.x.max) * om.phy.direction);
			Set(ref om.phy.speed.y, UnityEngine.Random.Range(__state.jump.speed.up.y.min, __state.jump.speed.up.y.max));
		}
	}
	void State__Jump__Step(int State) {
		// Example: speed.y 110 is above 20, so up; 0 lies between -20 and 20, so middle; -40 is
		// down. A fall always starts at down.
		if(State == __state.jump._state.fall) {
			Set(ref step, __state.jump._step.down);
		} else if(om.phy.speed.y > __state.jump.speed.y.to_Middle) {
			Set(ref step, __state.jump._step.up);
		} else if(om.phy.speed.y > __state.jump.speed.y.to_Down) {
			Set(ref step, __state.jump._step.middle);
		} else {
			Set(ref step, __state.jump._step.down);
		}
	}
	void State__Jump__Sprite() {
		if(step == __state.jump._step.up) {
			Sprite__Jump__Up();
		} else if(step == __state.jump._step.middle) {
			Sprite__Jump__Middle();
		} else if(step == __state.jump._step.down) {
			Sprite__Jump__Down();
		}
	}
	/// <summary>
	/// Hair and tail redraw on each loop tick; speed is applied every frame, then the pose step is
	/// checked against the new vertical speed.
	/// </summary>
	void State__Jump__Update() {
		Sprite__Eyes__Update();
		if(Term__Sprite__Loop()) {
			Sprite__Refresh__Hair(__sprite.step);
			Sprite__Refresh__Tail(__sprite.step);
		}
		om.Speed_Add_Timer();
		State__Jump__Update__Step();
	}
	void State__Jump__Update__Step() {
		// Steps only move forward: up or middle jump straight to down once speed.y drops below
		// -20, and up becomes middle below 20; each change redraws the pose and returns, so only
		// one change happens per frame.
		if(step == __state.jump._step.up || step == __state.jump._step.middle) {
			if(om.phy.speed.y < __state.jump.speed.y.to_Down) {
				Set(ref step, __state.jump._step.down);
				State__Jump__Sprite();
				return;
			}
		}
		if(step == __state.jump._step.up) {
			if(om.phy.speed.y < __state.jump.speed.y.to_Middle) {
				Set(ref step, __state.jump._step.middle);
				State__Jump__Sprite();
				return;
			}
		}
	}
	/// <summary>
	/// The jump state stays but horizontal speed is zeroed, so the body keeps only vertical motion;
	/// the front flag tells State__Jump__Grounded that it came down against a wall.
	/// </summary>
	void State__Jump__Wall() {
		True(ref _physics.wall.front);
		om.Speed_Zero_X();
	}
	/// <summary>
	/// Probes behind and above only after a wall hit. With a wall ahead, open space above and no
	/// heading flag, Range(0, 3) jumps again on 1 or 2 (two times in three) and idles on 0; every
	/// other landing idles.
	/// </summary>
	void State__Jump__Grounded() {
		if(_physics.wall.front) {
			Active(ref _physics.wall.back, Term__Physics__Wall__Back());
			Active(ref _physics.wall.top, Term__Physics__Wall__Top());
		}
		if(_physics.wall.front && !_physics.wall.top && !_physics.wall.heading) {
			int a = UnityEngine.Random.Range(0, 3);
			if(a == 0) {
				State__Idle(false, true);
			} else {
				State__Jump(__state.jump._state.up, true);
			}
		} else {
			State__Idle(false, true);
		}
	}


	// Swim *
	void State__Swim__Forward(bool Sprite_Step__Reset = true, bool Eyes_Reset = true) {
		// Uses the walking speed range 10 to 15 and the walk interval over a 5-frame swim cycle;
		// unlike walking it has no duration and keeps swimming until physics changes the state.
		State__Set(__state._id.swim.forward);
		om.Speed_Zero();
		Set(ref om.phy.speed.x, UnityEngine.Random.Range(__state.walk.speed.min, __state.walk.speed.max) * om.phy.direction);
		Physics__Wall__Reset();
		Sprite__Step__Time(__sprite._step.swim, __sprite.interval.walk);
		Sprite__Swim__Side(__sprite.step);
		Sprite__Eyes__Reset__Check(Eyes_Reset);
	}
	void State__Swim__Forward__Update() {
		Sprite__Eyes__Update();
		// Frames loop from 1 to 5; the body frame follows the loop and frames 4 and 5 lower the
		// head.
		if(Term_Timer_Step_Loop(ref __sprite.step, __sprite._step.min, __sprite._step.max, ref __sprite.timer, __sprite.time)) {
			Sprite__Swim__Side__Refresh(__sprite.step);
		}
		om.Speed_Add_Timer();
		Sound__Sound__Update();
	}
	/// <summary>
	/// Open space above lets the horse leap out with an up jump; a ceiling with open water behind
	/// turns it around; a ceiling and a wall behind leave it in swim forward with the front flag
	/// set.
	/// </summary>
	void State__Swim__Forward__Wall() {
		True(ref _physics.wall.front);
		Active(ref _physics.wall.back, Term__Physics__Wall__Back());
		Active(ref _physics.wall.top, Term__Physics__Wall__Top());
		if(!_physics.wall.top) {
			State__Jump(__state.jump._state.up, true);
			return;
		}
		if(!_physics.wall.back) {
			State__Swim__Turn(false, false);
			return;
		}
	}
	/// <summary>
	/// Same two-step turn as on land, using the swim frames; step, timer and the 0.1 turn time are
	/// shared with State__Turn.
	/// </summary>
	void State__Swim__Turn(bool Sprite_Step__Reset = true, bool Eyes_Reset = true) {
		State__Set(__state._id.swim.turn);
		om.Speed_Zero();
		Physics__Wall__Reset();
		if(Sprite_Step__Reset) {
			Sprite__Step__Time(__sprite._step.swim, __sprite.interval.walk);
		}
		Sprite__Swim__Standard(__sprite.step);
		Sprite__Eyes__Reset__Check(Eyes_Reset);
		Zero(ref step);
		Zero(ref timer);
		Set(ref time, __state.turn.time);
	}
	void State__Swim__Turn__Update() {
		Sprite__Eyes__Update();
		if(Term_Timer_Step_Loop(ref __sprite.step, __sprite._step.min, __sprite._step.max, ref __sprite.timer, __sprite.time)) {
			Sprite__Swim__Standard__Refresh(__sprite.step);
		}
		// First expiry flips the facing, the second resumes swimming forward with the blink kept.
		if(Term_Timer_Step(ref step, ref timer, time)) {
			if(step == 1) {
				om.Direction_Change();
			} else {
				State__Swim__Turn__End();
			}
		}
		Sound__Sound__Update();
	}
	void State__Swim__Turn__End() {
		// False for both flags keeps the current swim frame and blink running into the forward
		// swim.
		State__Swim__Forward(false, false);
	}


	// Underwater *
	void State__Underwater() {
		// Speed x is a float from 0 to 20 scaled by direction, and y is 20 to 30; the sprite loops
		// 6 frames at 0.075, and no wall flags survive the entry.
		State__Set(__state._id.underwater);
		Set(ref om.phy.speed.x, UnityEngine.Random.Range(0, __state.underwater.speed.x.max) * om.phy.direction);
		Set(ref om.phy.speed.y, UnityEngine.Random.Range(__state.underwater.speed.y.min, __state.underwater.speed.y.max));
		Physics__Wall__Reset();
		Sprite__Step__Time(__sprite._step.underwater, __sprite.interval.underwater);
		Sprite__Underwater();
	}
	void State__Underwater__Update() {
		// Only body frames and speed are updated: no blink, tail animation or call sounds run
		// underwater.
		if(Term_Timer_Step_Loop(ref __sprite.step, __sprite._step.min, __sprite._step.max, ref __sprite.timer, __sprite.time)) {
			Sprite__Underwater__Refresh();
		}
		om.Speed_Add_Timer();
	}
	void State__Underwater__Wall() {
		// Reverses direction and draws a new x speed of 0 to 20 in the new direction; y speed is
		// kept.
		om.Direction_Change();
		Set(ref om.phy.speed.x, UnityEngine.Random.Range(0, __state.underwater.speed.x.max) * om.phy.direction);
	}
	void State__Underwater__End(int Liquid_Type) {
		// Called with the liquid type once the body reaches the surface: on 0 it surfaces
		// swimming, with a surface effect at the row above the lower middle-bottom tile, and on 1
		// it jumps up out of the liquid.
		int a = UnityEngine.Random.Range(0, 2);
		if(a == 0) {
			int b = TPS(om.phy.tiles[mag.physics._timeing._new][mag.physics.tile.middle.bottom.lower].list[0].y + 1);
			om.Effect_Liquid_Across(b, Liquid_Type);
			State__Swim__Forward();
		} else {
			State__Jump(__state.jump._state.up, true);
		}
	}


	// Carry *
	public void State__Carry() {
		// The pivot moves to the carry offset (-6, 7) and the eyes open; only the eyes animate
		// until State__Pick_Down or State__Throw restores the pivot.
		PosSet(om.pivot, __sprite.position.pivot.carry);
		Sprite__Eyes__Reset();
		Sprite__Carry();
	}
	void State__Carry__Update() {
		// While carried, only the blink runs; physics and state updates are skipped by _Update.
		Sprite__Eyes__Update();
	}
	public void State__Pick_Down() {
		// The pivot goes back to (0, 15) and the horse idles with fresh eyes and tail.
		PosSet(om.pivot, __sprite.position.pivot.standard);
		State__Idle(true, true);
	}
	public void State__Throw() {
		// Reuses the carrier's speed: State__Jump with _throw leaves speed as it was, so y picks
		// the pose step, and x is then scaled by 0.25, so 60 becomes 15.
		PosSet(om.pivot, __sprite.position.pivot.standard);
		State__Jump(__state.jump._state._throw, true);
		Set(ref om.phy.speed.x, om.phy.speed.x * __state._throw.speed_Down_Rate);
	}


	// Ride *
	public void State__Ride__Out__Idle(Vector2 Position, int Direction) {
		// Detaches from the rider, places the body at Position facing Direction, restores the back
		// object depth that Ride__Direction replaced, idles, clears rotation and refreshes physics
		// at once so the next frame starts from the new place.
		om.Parent_Clear();
		Set(ref om.phy.position.world, Position);
		om.Direction_Set(Direction);
		om._Sprites_Depth(_Sprite.depth.objects_Back);
		State__Idle(true, true);
		AngleZero(om.root);
		om.Physics_Refresh_Now();
	}
	public void State__Ride__Out__Jump(Vector2 Position, int Direction, float Speed_X, float Speed_Y) {
		// Same as the idle exit, but the given speeds are written before State__Jump with _throw
		// so they survive: a throw sets no speed and derives the jump pose from Speed_Y.
		om.Parent_Clear();
		Set(ref om.phy.position.world, Position);
		om.Direction_Set(Direction);
		Set(ref om.phy.speed.x, Speed_X);
		Set(ref om.phy.speed.y, Speed_Y);
		om._Sprites_Depth(_Sprite.depth.objects_Back);
		State__Jump(__state.jump._state._throw, true);
		AngleZero(om.root);
		om.Physics_Refresh_Now();
	}


	// Term *
	public bool Term__State__Ground(int State) {
		// States that need ground: Physics__State__Renew turns any of them into a fall when bottom
		// contact is lost. Jump, swim and underwater are not included.
		if(State == __state._id.idle || State == __state._id.look || State == __state._id.eat || State == __state._id.leg || State == __state._id.turn || State == __state._id.walk) {
			return true;
		}
		return false;
	}
	bool Term__State__Liquid() {
		// Swim forward, swim turn and underwater count as liquid states; Physics__Common applies
		// no gravity in them.
		if(Term__State__Swim(om.state) || om.state == __state._id.underwater) {
			return true;
		}
		return false;
	}
	public bool Term__State__Swim(int State) {
		// Public so outside code can ask whether a state id is one of the two swim states.
		if(State == __state._id.swim.forward || State == __state._id.swim.turn) {
			return true;
		}
		return false;
	}
	// Term *
	// State *


	// Sprite *
	void Sprite__Init() {
		// Ids come first because the name and color steps index by them; the tail enum, colors,
		// the standard pivot offset (0, 15) and the back depth follow.
		Sprite__Init__Id();
		Sprite__Init__Sprite_Name();
		Sprite__Init__Tail();
		Sprite__Init__Color();
		PosSet(om.pivot, __sprite.position.pivot.standard);
		om._Sprites_Depth(_Sprite.depth.objects_Back);
	}
	void Sprite__Init__Id() {
		// This order is a contract: helpers take ranges by first and last id, such as hair.back to
		// hair.front, body._4 to body._1, leg.cannon.back to leg.hoof.front, and body._4 to
		// face.nostril, which covers body, legs, marking and nostril but neither tail nor eyes.
		// Reordering changes what those ranges include.
		int a = -1;
		Order(ref a, ref __sprite._id.hair.back);
		Order(ref a, ref __sprite._id.hair.front);
		Order(ref a, ref __sprite._id.tail.back);
		Order(ref a, ref __sprite._id.tail.middle);
		Order(ref a, ref __sprite._id.tail.front);
		Order(ref a, ref __sprite._id.body._4);
		Order(ref a, ref __sprite._id.body._3);
		Order(ref a, ref __sprite._id.body._2);
		Order(ref a, ref __sprite._id.body._1);
		Order(ref a, ref __sprite._id.leg.cannon.back);
		Order(ref a, ref __sprite._id.leg.cannon.middle);
		Order(ref a, ref __sprite._id.leg.cannon.front);
		Order(ref a, ref __sprite._id.leg.pastern.back);
		Order(ref a, ref __sprite._id.leg.pastern.middle);
		Order(ref a, ref __sprite._id.leg.pastern.front);
		Order(ref a, ref __sprite._id.leg.hoof.back);
		Order(ref a, ref __sprite._id.leg.hoof.middle);
		Order(ref a, ref __sprite._id.leg.hoof.front);
		Order(ref a, ref __sprite._id.face.marking);
		Order(ref a, ref __sprite._id.face.nostril);
		Order(ref a, ref __sprite._id.eyes.eyeball);
		Order(ref a, ref __sprite._id.eyes.socket);
	}
	void Sprite__Init__Sprite_Name() {
		// Base names are built once per part as root plus part suffix; __sprite.names gets a
		// same-sized working array that each pose rebuilds from these bases. Both are sized from
		// om.sprites, so every id above must be below its length.
		om.sprite_Names = new string[om.sprites.Length];
		__sprite.names = new string[om.sprite_Names.Length];
		Set(ref om.sprite_Names[__sprite._id.hair.back], __sprite.name.root + str_Hair + str_Back);
		Set(ref om.sprite_Names[__sprite._id.hair.front], __sprite.name.root + str_Hair + str_Front);
		Set(ref om.sprite_Names[__sprite._id.tail.back], __sprite.name.root + str_Tail + str_Back);
		Set(ref om.sprite_Names[__sprite._id.tail.middle], __sprite.name.root + str_Tail + str_Middle);
		Set(ref om.sprite_Names[__sprite._id.tail.front], __sprite.name.root + str_Tail + str_Front);
		Set(ref om.sprite_Names[__sprite._id.body._4], __sprite.name.root + str_Body + "_4");
		Set(ref om.sprite_Names[__sprite._id.body._3], __sprite.name.root + str_Body + "_3");
		Set(ref om.sprite_Names[__sprite._id.body._2], __sprite.name.root + str_Body + "_2");
		Set(ref om.sprite_Names[__sprite._id.body._1], __sprite.name.root + str_Body + "_1");
		Set(ref om.sprite_Names[__sprite._id.leg.cannon.back], __sprite.name.root + __sprite.name.cannon + str_Back);
		Set(ref om.sprite_Names[__sprite._id.leg.cannon.middle], __sprite.name.root + __sprite.name.cannon + str_Middle);
		Set(ref om.sprite_Names[__sprite._id.leg.cannon.front], __sprite.name.root + __sprite.name.cannon + str_Front);
		Set(ref om.sprite_Names[__sprite._id.leg.pastern.back], __sprite.name.root + __sprite.name.pastern + str_Back);
		Set(ref om.sprite_Names[__sprite._id.leg.pastern.middle], __sprite.name.root + __sprite.name.pastern + str_Middle);
		Set(ref om.sprite_Names[__sprite._id.leg.pastern.front], __sprite.name.root + __sprite.name.pastern + str_Front);
		Set(ref om.sprite_Names[__sprite._id.leg.hoof.back], __sprite.name.root + __sprite.name.hoof + str_Back);
		Set(ref om.sprite_Names[__sprite._id.leg.hoof.middle], __sprite.name.root + __sprite.name.hoof + str_Middle);
		Set(ref om.sprite_Names[__sprite._id.leg.hoof.front], __sprite.name.root + __sprite.name.hoof + str_Front);
		Set(ref om.sprite_Names[__sprite._id.face.marking], __sprite.name.root + __sprite.name.marking);
		Set(ref om.sprite_Names[__sprite._id.face.nostril], __sprite.name.root + __sprite.name.nostril);
		Set(ref om.sprite_Names[__sprite._id.eyes.eyeball], __sprite.name.root + str_Eyes + __sprite.name.eyeball);
		Set(ref om.sprite_Names[__sprite._id.eyes.socket], __sprite.name.root + str_Eyes + __sprite.name.socket);
	}
	void Sprite__Init__Tail() {
		int a = -1;
		Order(ref a, ref __sprite.tail._state.idle);
		Order(ref a, ref __sprite.tail._state.wag);
		Order(ref a, ref __sprite.tail._state.action);
		Order(ref a, ref __sprite.tail._state.walk);
	}
	void Sprite__Init__Color() {
		// Picks one color combination per horse kind id; a kind id matching none of these branches
		// leaves the sprite colors unchanged. Each call passes 19 colors in Sprite__Init__Color_'s
		// order: four body shades, hair front and back, tail front, middle and back, marking, then
		// cannon, pastern and hoof, each front, middle, back.
		if(om.kind_Id == _Objects.id.animal.horse.brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2) {
			Sprite__Init__Color_(
				_Palette._brown.a._1_5, _Palette._brown.a._2, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette._brown.a._1, _Palette._brown.a._2, _Palette._brown.a._3, _Palette._brown.a._4,
				_Palette._brown.a._2, _Palette._brown.a._3, _Palette._brown.a._4,
				_Palette._brown.a._2, _Palette._brown.a._3, _Palette._brown.a._4);
		} else if(om.kind_Id == _Objects.id.animal.horse.brown_B_2__Brown_A_5__Brown_B_1__Brown_B_2__Brown_B_2__Brown_B_2) {
			Sprite__Init__Color_(
				_Palette._brown.b._1_25, _Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4_25, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette._brown.b._0_75, _Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4,
				_Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4,
				_Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4);
		} else if(om.kind_Id == _Objects.id.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_3__Brown_B_3) {
			Sprite__Init__Color_(
				_Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4, _Palette._brown.b._5, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette._brown.b._1, _Palette._brown.b._3, _Palette._brown.b._4, _Palette._brown.b._5,
				_Palette._brown.b._3, _Palette._brown.b._4, _Palette._brown.b._5,
				_Palette._brown.b._3, _Palette._brown.b._4, _Palette._brown.b._5);
		} else if(om.kind_Id == _Objects.id.animal.horse.orange_A_3__Brown_A_5__Orange_A_1__Orange_A_3__Orange_A_3__Orange_A_3) {
			Sprite__Init__Color_(
				_Palette._orange.a._2_25, _Palette._orange.a._3, _Palette._orange.a._4, _Palette._orange.a._5, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette._orange.a._1_25, _Palette._orange.a._3, _Palette._orange.a._4, _Palette._orange.a._5,
				_Palette._orange.a._3, _Palette._orange.a._4, _Palette._orange.a._5,
				_Palette._orange.a._3, _Palette._orange.a._4, _Palette._orange.a._5);
		} else if(om.kind_Id == _Objects.id.animal.horse.grey_70__Grey_95__Grey_40__Grey_70__Grey_70__Grey_70) {
			Sprite__Init__Color_(
				_Palette._grey._60, _Palette._grey._70, _Palette._grey._85, _Palette._grey._95, _Palette._grey._95,
				_Palette._grey._90, _Palette._grey._70, _Palette._grey._85, _Palette._grey._95,
				_Palette._grey._40, _Palette._grey._70, _Palette._grey._85, _Palette._grey._95,
				_Palette._grey._70, _Palette._grey._85, _Palette._grey._95,
				_Palette._grey._70, _Palette._grey._85, _Palette._grey._95);
		} else if(om.kind_Id == _Objects.id.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__Brown_A_3__Brown_A_3) {
			Sprite__Init__Color_(
				_Palette._brown.a._1_5, _Palette._brown.a._2, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette.white, _Palette._brown.a._2, _Palette._brown.a._3, _Palette._brown.a._4,
				_Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5);
		} else if(om.kind_Id == _Objects.id.animal.horse.brown_A_2__Brown_A_5__White__Brown_A_2__White__White) {
			Sprite__Init__Color_(
				_Palette._brown.a._1_5, _Palette._brown.a._2, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette.white, _Palette._brown.a._2, _Palette._brown.a._3, _Palette._brown.a._4,
				_Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50);
		} else if(om.kind_Id == _Objects.id.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__Brown_B_1__Brown_B_2) {
			Sprite__Init__Color_(
				_Palette._brown.b._1_25, _Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4_25, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette.white, _Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4,
				_Palette._brown.b._1, _Palette._brown.b._2, _Palette._brown.b._3,
				_Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4);
		} else if(om.kind_Id == _Objects.id.animal.horse.brown_B_2__Brown_A_5__White__Brown_B_2__White__White) {
			Sprite__Init__Color_(
				_Palette._brown.b._1_25, _Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4_25, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette.white, _Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4,
				_Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50);
		} else if(om.kind_Id == _Objects.id.animal.horse.brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_1__Grey_30) {
			Sprite__Init__Color_(
				_Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4, _Palette._brown.b._5, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette._brown.b._0_75, _Palette._brown.b._3, _Palette._brown.b._4, _Palette._brown.b._5,
				_Palette._brown.b._1, _Palette._brown.b._2, _Palette._brown.b._3,
				_Palette._grey._30, _Palette._grey._50, _Palette._grey._60);
		} else if(om.kind_Id == _Objects.id.animal.horse.brown_B_3__Orange_A_3__Skin__Brown_B_3__Brown_B_1__Brown_A_3) {
			Sprite__Init__Color_(
				_Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4, _Palette._brown.b._5, _Palette._orange.a._3,
				_Palette._orange.a._4, _Palette._orange.a._2_25, _Palette._orange.a._3, _Palette._orange.a._3_75,
				_Palette.skin, _Palette._brown.b._3, _Palette._brown.b._4, _Palette._brown.b._5,
				_Palette._brown.b._3, _Palette._brown.b._4, _Palette._brown.b._5,
				_Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5);
		} else if(om.kind_Id == _Objects.id.animal.horse.orange_A_3__Brown_A_5__White__Orange_A_3__White__White) {
			Sprite__Init__Color_(
				_Palette._orange.a._2_25, _Palette._orange.a._3, _Palette._orange.a._4, _Palette._orange.a._5, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette.white, _Palette._orange.a._3, _Palette._orange.a._4, _Palette._orange.a._5,
				_Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50);
		} else if(om.kind_Id == _Objects.id.animal.horse.orange_A_3__Yellow_1__Orange_A_2__Orange_A_3__Orange_A_3__Brown_A_3) {
			Sprite__Init__Color_(
				_Palette._orange.a._2_25, _Palette._orange.a._3, _Palette._orange.a._4, _Palette._orange.a._5, _Palette._yellow._1,
				_Palette._orange.b._3, _Palette._yellow._0_5, _Palette._yellow._1, _Palette._orange.b._1_75,
				_Palette._orange.a._2, _Palette._orange.a._3, _Palette._orange.a._4, _Palette._orange.a._5,
				_Palette._orange.a._3, _Palette._orange.a._4, _Palette._orange.a._5,
				_Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5);
		} else if(om.kind_Id == _Objects.id.animal.horse.grey_70__Grey_95__White__Grey_70__White__White) {
			Sprite__Init__Color_(
				_Palette._grey._60, _Palette._grey._70, _Palette._grey._85, _Palette._grey._95, _Palette._grey._95,
				_Palette._grey._90, _Palette._grey._70, _Palette._grey._85, _Palette._grey._95,
				_Palette.white, _Palette._grey._70, _Palette._grey._85, _Palette._grey._95,
				_Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50);
		} else if(om.kind_Id == _Objects.id.animal.horse.brown_A_2__Brown_A_5__White__White__White__White) {
			Sprite__Init__Color_(
				_Palette._brown.a._1_5, _Palette._brown.a._2, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette.white, _Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50);
		} else if(om.kind_Id == _Objects.id.animal.horse.brown_B_2__Brown_A_5__White__White__White__White) {
			Sprite__Init__Color_(
				_Palette._brown.b._1_25, _Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4_25, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette.white, _Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50);
		} else if(om.kind_Id == _Objects.id.animal.horse.brown_B_3__Brown_A_5__White__White__White__White) {
			Sprite__Init__Color_(
				_Palette._brown.b._2, _Palette._brown.b._3, _Palette._brown.b._4, _Palette._brown.b._5, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette.white, _Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50);
		} else if(om.kind_Id == _Objects.id.animal.horse.orange_A_3__Brown_A_5__White__White__White__White) {
			Sprite__Init__Color_(
				_Palette._orange.a._2_25, _Palette._orange.a._3, _Palette._orange.a._4, _Palette._orange.a._5, _Palette._brown.a._5,
				_Palette._brown.a._4, _Palette._brown.a._3, _Palette._brown.a._4, _Palette._brown.a._5,
				_Palette.white, _Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50);
		} else if(om.kind_Id == _Objects.id.animal.horse.grey_70__Grey_95__White__White__White__White) {
			Sprite__Init__Color_(
				_Palette._grey._60, _Palette._grey._70, _Palette._grey._85, _Palette._grey._95, _Palette._grey._95,
				_Palette._grey._90, _Palette._grey._70, _Palette._grey._85, _Palette._grey._95,
				_Palette.white, _Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50);
		} else if(om.kind_Id == _Objects.id.animal.horse.white__White__White__White__White__White) {
			Sprite__Init__Color_(
				_Palette.white, _Palette._grey._5, _Palette._grey._30, _Palette._grey._55,
				_Palette.white, _Palette._grey._25, _Palette.white, _Palette._grey._5, _Palette._grey._15,
				_Palette.white, _Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50,
				_Palette.white, _Palette._grey._30, _Palette._grey._50);
		}
	}
	/// <summary>
	/// Tints each part by id; nostril, eyeball and socket sprites are not tinted here.
	/// </summary>
	void Sprite__Init__Color_(Color Body_1, Color Body_2, Color Body_3, Color Body_4, Color Hair_Front, Color Hair_Back, Color Tail_Front, Color Tail_Middle, Color Tail_Back, Color Marking, Color Cannon_Front, Color Cannon_Middle, Color Cannon_Back, Color Pastern_Front, Color Pastern_Middle, Color Pastern_Back, Color Hoof_Front, Color Hoof_Middle, Color Hoof_Back) {
		Sprite_Color(ref om.sprites[__sprite._id.body._1], Body_1);
		Sprite_Color(ref om.sprites[__sprite._id.body._2], Body_2);
		Sprite_Color(ref om.sprites[__sprite._id.body._3], Body_3);
		Sprite_Color(ref om.sprites[__sprite._id.body._4], Body_4);
		Sprite_Color(ref om.sprites[__sprite._id.hair.front], Hair_Front);
		Sprite_Color(ref om.sprites[__sprite._id.hair.back], Hair_Back);
		Sprite_Color(ref om.sprites[__sprite._id.tail.front], Tail_Front);
		Sprite_Color(ref om.sprites[__sprite._id.tail.middle], Tail_Middle);
		Sprite_Color(ref om.sprites[__sprite._id.tail.back], Tail_Back);
		Sprite_Color(ref om.sprites[__sprite._id.face.marking], Marking);
		Sprite_Color(ref om.sprites[__sprite._id.leg.cannon.front], Cannon_Front);
		Sprite_Color(ref om.sprites[__sprite._id.leg.cannon.middle], Cannon_Middle);
		Sprite_Color(ref om.sprites[__sprite._id.leg.cannon.back], Cannon_Back);
		Sprite_Color(ref om.sprites[__sprite._id.leg.pastern.front], Pastern_Front);
		Sprite_Color(ref om.sprites[__sprite._id.leg.pastern.middle], Pastern_Middle);
		Sprite_Color(ref om.sprites[__sprite._id.leg.pastern.back], Pastern_Back);
		Sprite_Color(ref om.sprites[__sprite._id.leg.hoof.front], Hoof_Front);
		Sprite_Color(ref om.sprites[__sprite._id.leg.hoof.middle], Hoof_Middle);
		Sprite_Color(ref om.sprites[__sprite._id.leg.hoof.back], Hoof_Back);
	}
	/// <summary>
	/// The Sprite_Name__ helpers add a pose suffix and a Step argument to part names in
	/// __sprite.names through String_Add; each pose method first copies base names back with Sets,
	/// so the suffixes start from the base name each time.
	/// </summary>
	void Sprite_Name__Hair(string String, int Step = 0) {
		String_Add(ref __sprite.names[__sprite._id.hair.back], String, Step);
		String_Add(ref __sprite.names[__sprite._id.hair.front], String, Step);
	}
	void Sprite_Name__Tail(string String, int Step = 0) {
		String_Add(ref __sprite.names[__sprite._id.tail.back], String, Step);
		String_Add(ref __sprite.names[__sprite._id.tail.middle], String, Step);
		String_Add(ref __sprite.names[__sprite._id.tail.front], String, Step);
	}
	void Sprite_Name__Body(string String, int Step = 0) {
		String_Add(ref __sprite.names[__sprite._id.body._4], String, Step);
		String_Add(ref __sprite.names[__sprite._id.body._3], String, Step);
		String_Add(ref __sprite.names[__sprite._id.body._2], String, Step);
		String_Add(ref __sprite.names[__sprite._id.body._1], String, Step);
	}
	void Sprite_Name__Leg(string String, int Step = 0) {
		String_Add(ref __sprite.names[__sprite._id.leg.cannon.back], String, Step);
		String_Add(ref __sprite.names[__sprite._id.leg.cannon.middle], String, Step);
		String_Add(ref __sprite.names[__sprite._id.leg.cannon.front], String, Step);
		String_Add(ref __sprite.names[__sprite._id.leg.pastern.back], String, Step);
		String_Add(ref __sprite.names[__sprite._id.leg.pastern.middle], String, Step);
		String_Add(ref __sprite.names[__sprite._id.leg.pastern.front], String, Step);
		String_Add(ref __sprite.names[__sprite._id.leg.hoof.back], String, Step);
		String_Add(ref __sprite.names[__sprite._id.leg.hoof.middle], String, Step);
		String_Add(ref __sprite.names[__sprite._id.leg.hoof.front], String, Step);
	}
	void Sprite_Name__Marking(string String, int Step = 0) {
		String_Add(ref __sprite.names[__sprite._id.face.marking], String, Step);
	}
	/// <summary>
	/// The nostril name always takes step 0.
	/// </summary>
	void Sprite_Name__Nostril(string String) {
		String_Add(ref __sprite.names[__sprite._id.face.nostril], String, 0);
	}
	void Sprite_Name__Eyes_Socket(string String, int Step = 0) {
		String_Add(ref __sprite.names[__sprite._id.eyes.socket], String, Step);
	}
	/// <summary>
	/// Refreshes every non-eyeball part at frame 0, leaving pivots as they are.
	/// </summary>
	void Sprite__Refresh() {
		Sprite__Refresh__Hair(0);
		Sprite__Refresh__Tail(0);
		Sprite__Refresh__Body(0);
		Sprite__Refresh__Leg(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		Sprite__Refresh__Eyes_Socket(0);
	}
	/// <summary>
	/// The range refreshers pass first and last ids from Sprite__Init__Id, so each one covers a
	/// contiguous group of parts.
	/// </summary>
	void Sprite__Refresh__Hair(int Step = 0) {
		Sprites_Refresh(ref om.sprites, __sprite.names, Step, __sprite._id.hair.back, __sprite._id.hair.front);
	}
	void Sprite__Refresh__Tail(int Step = 0) {
		Sprites_Refresh(ref om.sprites, __sprite.names, Step, __sprite._id.tail.back, __sprite._id.tail.front);
	}
	void Sprite__Refresh__Body(int Step = 0) {
		Sprites_Refresh(ref om.sprites, __sprite.names, Step, __sprite._id.body._4, __sprite._id.body._1);
	}
	void Sprite__Refresh__Leg(int Step = 0) {
		Sprites_Refresh(ref om.sprites, __sprite.names, Step, __sprite._id.leg.cannon.back, __sprite._id.leg.hoof.front);
	}
	void Sprite__Refresh__Marking() {
		Sprite_Refresh(ref om.sprites[__sprite._id.face.marking], __sprite.names[__sprite._id.face.marking]);
	}
	void Sprite__Refresh__Nostril() {
		Sprite_Refresh(ref om.sprites[__sprite._id.face.nostril], __sprite.names[__sprite._id.face.nostril]);
	}
	void Sprite__Refresh__Eyes_Socket(int Step = 0) {
		Sprite_Refresh(ref om.sprites[__sprite._id.eyes.socket], __sprite.names[__sprite._id.eyes.socket], Step);
	}
	/// <summary>
	/// Starts a sprite loop at frame 1 with min 1 and max Step, timer cleared and Time per frame;
	/// walk, for example, gives frames 1 to 10 at 0.15.
	/// </summary>
	void Sprite__Step__Time(int Step, float Time) {
		One(ref __sprite.step);
		One(ref __sprite._step.min);
		Set(ref __sprite._step.max, Step);
		Zero(ref __sprite.timer);
		Set(ref __sprite.time, Time);
	}
	/// <summary>
	/// Same test as calling the loop helper directly; the frame counter advances as a side effect.
	/// </summary>
	bool Term__Sprite__Loop() {
		if(Term_Timer_Step_Loop(ref __sprite.step, __sprite._step.min, __sprite._step.max, ref __sprite.timer, __sprite.time)) {
			return true;
		}
		return false;
	}


	// Idle *
	void Sprite__Idle__Side() {
		// Only hair and the body-to-nostril range are rebuilt, so tail and eyes keep the names
		// their own animations set.
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.hair.back, __sprite._id.hair.front);
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.body._4, __sprite._id.face.nostril);
		Sprite_Name__Hair(str_Idle + str_Side, 0);
		Sprite_Name__Body(str_Idle + str_Side, 0);
		Sprite_Name__Leg(str_Idle + str_Side, 0);
		// The marking takes the side suffix with step 1, unlike most parts, which use step 0.
		Sprite_Name__Marking(str_Side, 1);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(0);
		Sprite__Refresh__Body(0);
		Sprite__Refresh__Leg(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.common);
		PosSet(eyes_Pivot, __sprite.position.eyes.idle.side);
		PosSet(marking_Pivot, __sprite.position.marking.idle.side);
		PosSet(nostril_Pivot, __sprite.position.nostril.idle.side);
	}
	/// <summary>
	/// Front-facing idle, reached from the ride methods; the tail pivot shifts to (2, 0).
	/// </summary>
	void Sprite__Idle__Standard() {
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.hair.back, __sprite._id.hair.front);
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.body._4, __sprite._id.face.nostril);
		Sprite_Name__Hair(str_Idle + str_Standard, 0);
		Sprite_Name__Body(str_Idle + str_Standard, 0);
		Sprite_Name__Leg(str_Idle + str_Standard, 0);
		Sprite_Name__Marking(str_Standard, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(0);
		Sprite__Refresh__Body(0);
		Sprite__Refresh__Leg(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.idle.standard);
		PosSet(eyes_Pivot, __sprite.position.eyes.idle.standard);
		PosSet(marking_Pivot, __sprite.position.marking.idle.standard);
		PosSet(nostril_Pivot, __sprite.position.nostril.idle.standard);
	}
	/// <summary>
	/// Hair and body add the look suffix, legs reuse the side idle names, and the marking takes the
	/// front-facing name.
	/// </summary>
	void Sprite__Look() {
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.hair.back, __sprite._id.hair.front);
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.body._4, __sprite._id.face.nostril);
		Sprite_Name__Hair(str_Idle + str_Side + __sprite.name.look, 0);
		Sprite_Name__Body(str_Idle + str_Side + __sprite.name.look, 0);
		Sprite_Name__Leg(str_Idle + str_Side, 0);
		Sprite_Name__Marking(str_Standard, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(0);
		Sprite__Refresh__Body(0);
		Sprite__Refresh__Leg(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.common);
		PosSet(eyes_Pivot, __sprite.position.eyes.look);
		PosSet(marking_Pivot, __sprite.position.marking.look);
		PosSet(nostril_Pivot, __sprite.position.nostril.look);
	}
	// Idle *


	// Eat *
	void Sprite__Eat__Ready_1() {
		// Every non-eye part shows frame 1 and the eyeball is shown; Ready_2 is the same with
		// frame 2 and the eyeball hidden, and the start and end phases step between them.
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.hair.back, __sprite._id.hair.front);
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.body._4, __sprite._id.face.nostril);
		Sprite_Name__Hair(str_Eat + str_Ready, 0);
		Sprite_Name__Body(str_Eat + str_Ready, 0);
		Sprite_Name__Leg(str_Eat, 0);
		Sprite_Name__Marking(str_Side, 2);
		Sprite_Name__Nostril(str_Common);
		int a = 1;
		Sprite__Refresh__Hair(a);
		Sprite__Refresh__Body(a);
		Sprite__Refresh__Leg(a);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		// Shown here and hidden in Ready_2, so the eat poses control the eyeball directly instead
		// of through the blink.
		True(om.objs[__sprite._id.eyes.eyeball]);
		Sprite__Refresh__Eyes_Socket(a);
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.common);
		PosSet(eyes_Pivot, __sprite.position.eyes.eat.ready._1);
		PosSet(marking_Pivot, __sprite.position.marking.eat.ready._1);
		PosSet(nostril_Pivot, __sprite.position.nostril.eat.ready._1);
	}
	void Sprite__Eat__Ready_2() {
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.hair.back, __sprite._id.hair.front);
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.body._4, __sprite._id.face.nostril);
		Sprite_Name__Hair(str_Eat + str_Ready, 0);
		Sprite_Name__Body(str_Eat + str_Ready, 0);
		Sprite_Name__Leg(str_Eat, 0);
		Sprite_Name__Marking(str_Eat, 0);
		Sprite_Name__Nostril(str_Common);
		int a = 2;
		Sprite__Refresh__Hair(a);
		Sprite__Refresh__Body(a);
		Sprite__Refresh__Leg(a);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		// Hidden; the socket frame 2 is shown instead.
		False(om.objs[__sprite._id.eyes.eyeball]);
		Sprite__Refresh__Eyes_Socket(a);
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.common);
		PosSet(eyes_Pivot, __sprite.position.eyes.eat.ready._2);
		PosSet(marking_Pivot, __sprite.position.marking.eat.ready._2);
		PosSet(nostril_Pivot, __sprite.position.nostril.eat.ready._2);
	}
	/// <summary>
	/// The Sets range stops at leg.hoof.front, so marking and nostril keep their ready names, and
	/// legs are reset to base names but not refreshed, so their sprites keep the ready pose.
	/// </summary>
	void Sprite__Eat__Eating() {
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.hair.back, __sprite._id.hair.front);
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.body._4, __sprite._id.leg.hoof.front);
		Sprite_Name__Hair(str_Eat + __sprite.name.eating, 0);
		Sprite_Name__Body(str_Eat + __sprite.name.eating, 0);
		Sprite__Eat__Eating__Refresh();
	}
	/// <summary>
	/// Hair frame 1 plus the current body frame; the head pivots move to the first eating offsets.
	/// </summary>
	void Sprite__Eat__Eating__Refresh() {
		Sprite__Refresh__Hair(1);
		Sprite__Eat__Eating__Refresh__Body();
		PosSet(eyes_Pivot, __sprite.position.eyes.eat.eating._1);
		PosSet(marking_Pivot, __sprite.position.marking.eat.eating._1);
		PosSet(nostril_Pivot, __sprite.position.nostril.eat.eating._1);
	}
	void Sprite__Eat__Eating__Refresh__Body() {
		Sprite__Refresh__Body(__sprite.step);
	}
	/// <summary>
	/// Rest holds hair frame 2 and body frame 3, and the head pivots rise by one unit to the second
	/// eating offsets.
	/// </summary>
	void Sprite__Eat__Rest__Refresh() {
		Sprite__Refresh__Hair(2);
		Sprite__Refresh__Body(3);
		PosSet(eyes_Pivot, __sprite.position.eyes.eat.eating._2);
		PosSet(marking_Pivot, __sprite.position.marking.eat.eating._2);
		PosSet(nostril_Pivot, __sprite.position.nostril.eat.eating._2);
	}
	// Eat *


	// Leg *
	void Sprite__Leg() {
		// Legs and body share the leg suffix, while hair keeps the side idle name; pose 1 is drawn
		// through Sprite__Leg__Refresh.
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.hair.back, __sprite._id.hair.front);
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.body._4, __sprite._id.face.nostril);
		Sprite_Name__Hair(str_Idle + str_Side, 0);
		Sprite_Name__Body(str_Idle + str_Side + str_Leg, 0);
		Sprite_Name__Leg(str_Idle + str_Side + str_Leg, 0);
		Sprite_Name__Marking(str_Side, 1);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(0);
		Sprite__Leg__Refresh(__state.leg._step.start, __sprite.step);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.common);
		PosSet(eyes_Pivot, __sprite.position.eyes.idle.side);
		PosSet(marking_Pivot, __sprite.position.marking.idle.side);
		PosSet(nostril_Pivot, __sprite.position.nostril.idle.side);
	}
	/// <summary>
	/// Maps the leg phase and frame to one pose for body and legs: start 1→1, 2→2; loop 1→3, 2→4,
	/// 3→2; end →1; any other pair stays 1. So each repeat shows poses 3, 4, 2.
	/// </summary>
	void Sprite__Leg__Refresh(int State_Step, int Sprite_Step) {
		int a = 1;
		if(State_Step == __state.leg._step.start) {
			if(Sprite_Step == 1) {
				One(ref a);
			} else if(Sprite_Step == 2) {
				Set(ref a, 2);
			}
		} else if(State_Step == __state.leg._step.loop) {
			if(Sprite_Step == 1) {
				Set(ref a, 3);
			} else if(Sprite_Step == 2) {
				Set(ref a, 4);
			} else if(Sprite_Step == 3) {
				Set(ref a, 2);
			}
		} else if(State_Step == __state.leg._step.end) {
			One(ref a);
		}
		Sprite__Refresh__Body(a);
		Sprite__Refresh__Leg(a);
	}
	// Leg *


	// Walk *
	void Sprite__Walk__Side() {
		// Side walk names for body and legs, side idle hair, then the current frame is drawn.
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.hair.back, __sprite._id.hair.front);
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.body._4, __sprite._id.face.nostril);
		Sprite_Name__Hair(str_Idle + str_Side, 0);
		Sprite_Name__Body(str_Walk + str_Side, 0);
		Sprite_Name__Leg(str_Walk + str_Side, 0);
		Sprite_Name__Marking(str_Side, 1);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(0);
		Sprite__Walk__Side__Refresh();
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.common);
		PosSet(eyes_Pivot, __sprite.position.eyes.idle.side);
		PosSet(marking_Pivot, __sprite.position.marking.idle.side);
		PosSet(nostril_Pivot, __sprite.position.nostril.idle.side);
	}
	/// <summary>
	/// Side walking uses the loop frame 1 to 10 directly as the body and leg frame.
	/// </summary>
	void Sprite__Walk__Side__Refresh() {
		Sprite__Refresh__Body(__sprite.step);
		Sprite__Refresh__Leg(__sprite.step);
	}
	/// <summary>
	/// Front-facing walk used during turns; pivots take the front-facing idle offsets.
	/// </summary>
	void Sprite__Walk__Standard() {
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.hair.back, __sprite._id.hair.front);
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.body._4, __sprite._id.face.nostril);
		Sprite_Name__Hair(str_Idle + str_Standard, 0);
		Sprite_Name__Body(str_Walk + str_Standard, 0);
		Sprite_Name__Leg(str_Walk + str_Standard, 0);
		Sprite_Name__Marking(str_Standard, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(0);
		Sprite__Walk__Standard__Refresh();
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.idle.standard);
		PosSet(eyes_Pivot, __sprite.position.eyes.idle.standard);
		PosSet(marking_Pivot, __sprite.position.marking.idle.standard);
		PosSet(nostril_Pivot, __sprite.position.nostril.idle.standard);
	}
	/// <summary>
	/// The front-facing walk has half as many poses: frames above Half(max) wrap down by that half.
	/// With max 10, b is 5, so frame 7 shows pose 2 and frames 6 to 10 repeat 1 to 5.
	/// </summary>
	void Sprite__Walk__Standard__Refresh() {
		int a = __sprite.step;
		int b = (int)Half(__sprite._step.max);
		if(a > b) {
			a -= b;
		}
		Sprite__Refresh__Body(a);
		Sprite__Refresh__Leg(a);
	}
	// Walk *


	// Jump *
	void Sprite__Jump__Up() {
		// The range from the first id to face.nostril copies all non-eye base names, tail
		// included. Hair and tail take the current loop frame, body and legs frame 0 of this pose,
		// and the tail depth goes back to base in case a wag had raised it.
		Sets(ref __sprite.names, om.sprite_Names, 0, __sprite._id.face.nostril);
		string a = str_Jump + "_1";
		Sprite_Name__Hair(a, 0);
		Sprite_Name__Tail(a, 0);
		Sprite_Name__Body(a, 0);
		Sprite_Name__Leg(a, 0);
		Sprite_Name__Marking(str_Jump, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(__sprite.step);
		Sprite__Refresh__Tail(__sprite.step);
		Sprite__Refresh__Body(0);
		Sprite__Refresh__Leg(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		Sprite__Tail__Depth__Reset();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.common);
		PosSet(eyes_Pivot, __sprite.position.eyes.jump.up);
		PosSet(marking_Pivot, __sprite.position.marking.jump.up);
		PosSet(nostril_Pivot, __sprite.position.nostril.jump.up);
	}
	void Sprite__Jump__Middle() {
		Sets(ref __sprite.names, om.sprite_Names, 0, __sprite._id.face.nostril);
		// Same as the up pose with the second jump suffix; the marking switches to side step 2.
		string a = str_Jump + "_2";
		Sprite_Name__Hair(a, 0);
		Sprite_Name__Tail(a, 0);
		Sprite_Name__Body(a, 0);
		Sprite_Name__Leg(a, 0);
		Sprite_Name__Marking(str_Side, 2);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(__sprite.step);
		Sprite__Refresh__Tail(__sprite.step);
		Sprite__Refresh__Body(0);
		Sprite__Refresh__Leg(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		Sprite__Tail__Depth__Reset();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.common);
		PosSet(eyes_Pivot, __sprite.position.eyes.jump.middle);
		PosSet(marking_Pivot, __sprite.position.marking.jump.middle);
		PosSet(nostril_Pivot, __sprite.position.nostril.jump.middle);
	}
	void Sprite__Jump__Down() {
		Sets(ref __sprite.names, om.sprite_Names, 0, __sprite._id.face.nostril);
		string a = str_Jump + "_3";
		Sprite_Name__Hair(a, 0);
		Sprite_Name__Tail(a, 0);
		Sprite_Name__Body(a, 0);
		Sprite_Name__Leg(a, 0);
		Sprite_Name__Marking(str_Side, 2);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(__sprite.step);
		Sprite__Refresh__Tail(__sprite.step);
		Sprite__Refresh__Body(0);
		Sprite__Refresh__Leg(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		Sprite__Tail__Depth__Reset();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.common);
		PosSet(eyes_Pivot, __sprite.position.eyes.jump.down);
		PosSet(marking_Pivot, __sprite.position.marking.jump.down);
		PosSet(nostril_Pivot, __sprite.position.nostril.jump.down);
	}
	// Jump *


	// Swim *
	void Sprite__Swim__Side(int Sprite_Step) {
		// Legs get base names without a swim suffix and are drawn at frame 0; tail and body take
		// swim side suffixes, and their frames come from the refresh.
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.hair.back, __sprite._id.face.nostril);
		Sprite_Name__Hair(str_Idle + str_Side, 0);
		Sprite_Name__Tail(str_Swim + str_Side, 0);
		Sprite_Name__Body(str_Swim + str_Side, 0);
		Sprite_Name__Marking(str_Side, 1);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(0);
		Sprite__Refresh__Leg(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.common);
		PosSet(eyes_Pivot, __sprite.position.eyes.idle.side);
		PosSet(marking_Pivot, __sprite.position.marking.idle.side);
		PosSet(nostril_Pivot, __sprite.position.nostril.idle.side);
		Sprite__Swim__Side__Refresh(Sprite_Step);
	}
	/// <summary>
	/// Frames 4 and 5 of the 5-frame cycle use tail pose 2 and lower hair, eyes, marking and
	/// nostril by 1, while frames 1 to 3 restore the side idle heights. The body shows the frame
	/// number itself.
	/// </summary>
	void Sprite__Swim__Side__Refresh(int Sprite_Step) {
		int a = 1;
		if(Sprite_Step == 4 || Sprite_Step == 5) {
			Set(ref a, 2);
			float b = -1;
			PosSetY(hair_Pivot, __sprite.position.hair.common.y + b);
			PosSetY(eyes_Pivot, __sprite.position.eyes.idle.side.y + b);
			PosSetY(marking_Pivot, __sprite.position.marking.idle.side.y + b);
			PosSetY(nostril_Pivot, __sprite.position.nostril.idle.side.y + b);
		} else {
			One(ref a);
			PosSetY(hair_Pivot, __sprite.position.hair.common.y);
			PosSetY(eyes_Pivot, __sprite.position.eyes.idle.side.y);
			PosSetY(marking_Pivot, __sprite.position.marking.idle.side.y);
			PosSetY(nostril_Pivot, __sprite.position.nostril.idle.side.y);
		}
		Sprite__Refresh__Tail(a);
		Sprite__Refresh__Body(Sprite_Step);
	}
	void Sprite__Swim__Standard(int Sprite_Step) {
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.hair.back, __sprite._id.face.nostril);
		Sprite_Name__Hair(str_Idle + str_Standard, 0);
		Sprite_Name__Tail(str_Swim + str_Side, 0);
		Sprite_Name__Body(str_Swim + str_Standard, 0);
		Sprite_Name__Marking(str_Standard, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(0);
		Sprite__Refresh__Leg(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.idle.standard);
		PosSet(eyes_Pivot, __sprite.position.eyes.idle.standard);
		PosSet(marking_Pivot, __sprite.position.marking.idle.standard);
		PosSet(nostril_Pivot, __sprite.position.nostril.idle.standard);
		Sprite__Swim__Standard__Refresh(Sprite_Step);
	}
	/// <summary>
	/// Same head motion as the side refresh, but the front-facing body uses only poses 1 and 2
	/// rather than the frame number.
	/// </summary>
	void Sprite__Swim__Standard__Refresh(int Sprite_Step) {
		int a = 1;
		if(Sprite_Step == 4 || Sprite_Step == 5) {
			Set(ref a, 2);
			float b = -1;
			PosSetY(hair_Pivot, __sprite.position.hair.common.y + b);
			PosSetY(eyes_Pivot, __sprite.position.eyes.idle.standard.y + b);
			PosSetY(marking_Pivot, __sprite.position.marking.idle.standard.y + b);
			PosSetY(nostril_Pivot, __sprite.position.nostril.idle.standard.y + b);
		} else {
			One(ref a);
			PosSetY(hair_Pivot, __sprite.position.hair.common.y);
			PosSetY(eyes_Pivot, __sprite.position.eyes.idle.standard.y);
			PosSetY(marking_Pivot, __sprite.position.marking.idle.standard.y);
			PosSetY(nostril_Pivot, __sprite.position.nostril.idle.standard.y);
		}
		Sprite__Refresh__Tail(a);
		Sprite__Refresh__Body(a);
	}
	// Swim *


	// Underwater *
	void Sprite__Underwater() {
		// Sets(…, 0, 0) copies every base name (an End of 0 is the whole array), so each part's
		// underwater suffix is appended to its base name.
		Sets(ref __sprite.names, om.sprite_Names, 0, 0);
		Sprite_Name__Hair(__sprite.name.underwater, 0);
		Sprite_Name__Tail(__sprite.name.underwater, 0);
		Sprite_Name__Body(__sprite.name.underwater, 0);
		Sprite_Name__Leg(__sprite.name.underwater, 0);
		Sprite_Name__Marking(__sprite.name.underwater, 0);
		Sprite_Name__Nostril(__sprite.name.underwater);
		// The eyeball is hidden and only the socket shows its underwater variant.
		False(om.objs[__sprite._id.eyes.eyeball]);
		Sprite_Name__Eyes_Socket(__sprite.name.underwater, 0);
		Sprite__Refresh__Hair(0);
		Sprite__Refresh__Tail(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		Sprite__Refresh__Eyes_Socket(0);
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.common);
		PosSet(eyes_Pivot, __sprite.position.eyes.underwater);
		PosSet(marking_Pivot, __sprite.position.marking.underwater);
		PosSet(nostril_Pivot, __sprite.position.nostril.underwater);
		Sprite__Underwater__Refresh();
	}
	void Sprite__Underwater__Refresh() {
		// Body and legs follow the 6-frame loop; on frames 4 and 5 the head parts drop by 1 while
		// the tail rises by 1, since its offset subtracts a.
		Sprite__Refresh__Body(__sprite.step);
		Sprite__Refresh__Leg(__sprite.step);
		if(__sprite.step == 4 || __sprite.step == 5) {
			float a = -1;
			PosSetY(hair_Pivot, __sprite.position.hair.common.y + a);
			PosSetY(tail_Pivot, __sprite.position.tail.common.y - a);
			PosSetY(eyes_Pivot, __sprite.position.eyes.underwater.y + a);
			PosSetY(marking_Pivot, __sprite.position.marking.underwater.y + a);
			PosSetY(nostril_Pivot, __sprite.position.nostril.underwater.y + a);
		} else {
			PosSetY(hair_Pivot, __sprite.position.hair.common.y);
			PosSetY(tail_Pivot, __sprite.position.tail.common.y);
			PosSetY(eyes_Pivot, __sprite.position.eyes.underwater.y);
			PosSetY(marking_Pivot, __sprite.position.marking.underwater.y);
			PosSetY(nostril_Pivot, __sprite.position.nostril.underwater.y);
		}
	}
	// Underwater *


	// Carry *
	void Sprite__Carry() {
		// Reuses the middle jump art: hair adds step 2 to its name, tail takes the common name
		// with step 1, and the head pivots use the jump middle offsets with the tail at (-1, 1).
		Sets(ref __sprite.names, om.sprite_Names, 0, __sprite._id.face.nostril);
		string a = str_Jump + "_2";
		Sprite_Name__Hair(a, 2);
		Sprite_Name__Tail(str_Common, 1);
		Sprite_Name__Body(a, 0);
		Sprite_Name__Leg(a, 0);
		Sprite_Name__Marking(str_Side, 2);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(0);
		Sprite__Refresh__Tail(0);
		Sprite__Refresh__Body(0);
		Sprite__Refresh__Leg(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.carry);
		PosSet(eyes_Pivot, __sprite.position.eyes.jump.middle);
		PosSet(marking_Pivot, __sprite.position.marking.jump.middle);
		PosSet(nostril_Pivot, __sprite.position.nostril.jump.middle);
	}
	// Carry *


	// Roar *
	void Sprite__Roar__Start(int Step) {
		// Base names are copied once, then steps 1 to 4 each build their own suffixes and refresh;
		// any other Step only copies the base names.
		Sets(ref __sprite.names, om.sprite_Names, 0, __sprite._id.face.nostril);
		if(Step == 1) {
			Sprite__Roar__Start__1(Step);
		} else if(Step == 2) {
			Sprite__Roar__Start__2(Step);
		} else if(Step == 3) {
			Sprite__Roar__Start__3(Step);
		} else if(Step == 4) {
			Sprite__Roar__Start__4(Step);
		}
	}
	void Sprite__Roar__Start__1(int Step) {
		// Hair and body follow Step while the tail stays on the common frame 1 and the head pivots
		// use the first roar offsets.
		Sprite_Name__Hair(__sprite.name.roar, 0);
		Sprite_Name__Tail(str_Common, 0);
		Sprite_Name__Body(__sprite.name.roar + str_Start, 0);
		Sprite_Name__Leg(__sprite.name.roar + str_Start, 0);
		Sprite_Name__Marking(str_Side, 1);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(Step);
		Sprite__Refresh__Tail(1);
		Sprite__Refresh__Body(Step);
		Sprite__Refresh__Leg(Step);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.roar._1);
		PosSet(eyes_Pivot, __sprite.position.eyes.roar._1);
		PosSet(marking_Pivot, __sprite.position.marking.roar._1);
		PosSet(nostril_Pivot, __sprite.position.nostril.roar._1);
	}
	void Sprite__Roar__Start__2(int Step) {
		// Like step 1, but the marking takes the roar name and the head moves to the second roar
		// offsets.
		Sprite_Name__Hair(__sprite.name.roar, 0);
		Sprite_Name__Tail(str_Common, 0);
		Sprite_Name__Body(__sprite.name.roar + str_Start, 0);
		Sprite_Name__Leg(__sprite.name.roar + str_Start, 0);
		Sprite_Name__Marking(__sprite.name.roar, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(Step);
		Sprite__Refresh__Tail(1);
		Sprite__Refresh__Body(Step);
		Sprite__Refresh__Leg(Step);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.roar._2);
		PosSet(eyes_Pivot, __sprite.position.eyes.roar._2);
		PosSet(marking_Pivot, __sprite.position.marking.roar._2);
		PosSet(nostril_Pivot, __sprite.position.nostril.roar._2);
	}
	void Sprite__Roar__Start__3(int Step) {
		// From step 3 the tail switches to the side action name; step 4 draws its frame 2.
		Sprite_Name__Hair(__sprite.name.roar, 0);
		Sprite_Name__Tail(str_Side + str_Action, 0);
		Sprite_Name__Body(__sprite.name.roar + str_Start, 0);
		Sprite_Name__Leg(__sprite.name.roar + str_Start, 0);
		Sprite_Name__Marking(__sprite.name.roar, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(Step);
		Sprite__Refresh__Tail(1);
		Sprite__Refresh__Body(Step);
		Sprite__Refresh__Leg(Step);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.roar._3);
		PosSet(eyes_Pivot, __sprite.position.eyes.roar._3);
		PosSet(marking_Pivot, __sprite.position.marking.roar._3);
		PosSet(nostril_Pivot, __sprite.position.nostril.roar._3);
	}
	void Sprite__Roar__Start__4(int Step) {
		Sprite_Name__Hair(__sprite.name.roar, 0);
		Sprite_Name__Tail(str_Side + str_Action, 0);
		Sprite_Name__Body(__sprite.name.roar + str_Start, 0);
		Sprite_Name__Leg(__sprite.name.roar + str_Start, 0);
		Sprite_Name__Marking(__sprite.name.roar, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(Step);
		Sprite__Refresh__Tail(2);
		Sprite__Refresh__Body(Step);
		Sprite__Refresh__Leg(Step);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.roar._3);
		PosSet(eyes_Pivot, __sprite.position.eyes.roar._4);
		PosSet(marking_Pivot, __sprite.position.marking.roar._4);
		PosSet(nostril_Pivot, __sprite.position.nostril.roar._4);
	}
	/// <summary>
	/// Hair holds pose 4 and the head stays at the fourth roar offsets while body and legs follow
	/// Step.
	/// </summary>
	void Sprite__Roar__Loop(int Step) {
		Sets(ref __sprite.names, om.sprite_Names, 0, __sprite._id.face.nostril);
		Sprite_Name__Hair(__sprite.name.roar, 0);
		Sprite_Name__Tail(str_Common, 0);
		Sprite_Name__Body(__sprite.name.roar + str_Loop, 0);
		Sprite_Name__Leg(__sprite.name.roar + str_Loop, 0);
		Sprite_Name__Marking(__sprite.name.roar, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(4);
		Sprite__Refresh__Tail(1);
		Sprite__Refresh__Body(Step);
		Sprite__Refresh__Leg(Step);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.roar._3);
		PosSet(eyes_Pivot, __sprite.position.eyes.roar._4);
		PosSet(marking_Pivot, __sprite.position.marking.roar._4);
		PosSet(nostril_Pivot, __sprite.position.nostril.roar._4);
	}
	/// <summary>
	/// The end steps run the start poses backward: hair 3, 2, 1 and head offsets roar 3, 2, 1.
	/// </summary>
	void Sprite__Roar__End(int Step) {
		Sets(ref __sprite.names, om.sprite_Names, 0, __sprite._id.face.nostril);
		if(Step == 1) {
			Sprite__Roar__End__1(Step);
		} else if(Step == 2) {
			Sprite__Roar__End__2(Step);
		} else if(Step == 3) {
			Sprite__Roar__End__3(Step);
		}
	}
	void Sprite__Roar__End__1(int Step) {
		Sprite_Name__Hair(__sprite.name.roar, 0);
		Sprite_Name__Tail(str_Common, 0);
		Sprite_Name__Body(__sprite.name.roar + str_End, 0);
		Sprite_Name__Leg(__sprite.name.roar + str_End, 0);
		Sprite_Name__Marking(__sprite.name.roar, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(3);
		Sprite__Refresh__Tail(1);
		Sprite__Refresh__Body(Step);
		Sprite__Refresh__Leg(Step);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.roar._3);
		PosSet(eyes_Pivot, __sprite.position.eyes.roar._3);
		PosSet(marking_Pivot, __sprite.position.marking.roar._3);
		PosSet(nostril_Pivot, __sprite.position.nostril.roar._3);
	}
	void Sprite__Roar__End__2(int Step) {
		Sprite_Name__Hair(__sprite.name.roar, 0);
		Sprite_Name__Tail(str_Common, 0);
		Sprite_Name__Body(__sprite.name.roar + str_End, 0);
		Sprite_Name__Leg(__sprite.name.roar + str_End, 0);
		Sprite_Name__Marking(__sprite.name.roar, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(2);
		Sprite__Refresh__Tail(1);
		Sprite__Refresh__Body(Step);
		Sprite__Refresh__Leg(Step);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.roar._2);
		PosSet(eyes_Pivot, __sprite.position.eyes.roar._2);
		PosSet(marking_Pivot, __sprite.position.marking.roar._2);
		PosSet(nostril_Pivot, __sprite.position.nostril.roar._2);
	}
	void Sprite__Roar__End__3(int Step) {
		Sprite_Name__Hair(__sprite.name.roar, 0);
		Sprite_Name__Tail(str_Common, 0);
		Sprite_Name__Body(__sprite.name.roar + str_End, 0);
		Sprite_Name__Leg(__sprite.name.roar + str_End, 0);
		Sprite_Name__Marking(str_Side, 1);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(1);
		Sprite__Refresh__Tail(1);
		Sprite__Refresh__Body(Step);
		Sprite__Refresh__Leg(Step);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.roar._1);
		PosSet(eyes_Pivot, __sprite.position.eyes.roar._1);
		PosSet(marking_Pivot, __sprite.position.marking.roar._1);
		PosSet(nostril_Pivot, __sprite.position.nostril.roar._1);
	}
	// Roar *


	// Trot *
	void Sprite__Trot__Side() {
		// Hair, marking and nostril are drawn once here; tail, body, legs and pivots are drawn per
		// frame, starting at frame 1.
		Sets(ref __sprite.names, om.sprite_Names, 0, __sprite._id.face.nostril);
		Sprite_Name__Hair(str_Idle + str_Side, 0);
		Sprite_Name__Tail(str_Common, 0);
		Sprite_Name__Body(__sprite.name.trot + str_Side, 0);
		Sprite_Name__Leg(__sprite.name.trot + str_Side, 0);
		Sprite_Name__Marking(str_Side, 1);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		Sprite__Trot__Side__Refresh(1);
	}
	/// <summary>
	/// Frames 4, 5, 9 and 10 of the 10-frame trot use tail pose 2 and move all five pivots to the
	/// trot offsets, one unit lower than the side idle ones, such as eyes (12, 2) instead of (12,
	/// 3).
	/// </summary>
	void Sprite__Trot__Side__Refresh(int Sprite_Step) {
		int a = 1;
		if(Sprite_Step == 4 || Sprite_Step == 5 || Sprite_Step == 9 || Sprite_Step == 10) {
			Set(ref a, 2);
		}
		Sprite__Refresh__Tail(a);
		Sprite__Refresh__Body(Sprite_Step);
		Sprite__Refresh__Leg(Sprite_Step);
		if(a == 1) {
			PosSet(hair_Pivot, __sprite.position.hair.common);
			PosSet(tail_Pivot, __sprite.position.tail.common);
			PosSet(eyes_Pivot, __sprite.position.eyes.idle.side);
			PosSet(marking_Pivot, __sprite.position.marking.idle.side);
			PosSet(nostril_Pivot, __sprite.position.nostril.idle.side);
		} else {
			PosSet(hair_Pivot, __sprite.position.hair.trot);
			PosSet(tail_Pivot, __sprite.position.tail.trot.side);
			PosSet(eyes_Pivot, __sprite.position.eyes.trot.side);
			PosSet(marking_Pivot, __sprite.position.marking.trot.side);
			PosSet(nostril_Pivot, __sprite.position.nostril.trot.side);
		}
	}
	void Sprite__Trot__Standard() {
		Sets(ref __sprite.names, om.sprite_Names, 0, __sprite._id.face.nostril);
		Sprite_Name__Hair(str_Idle + str_Standard, 0);
		Sprite_Name__Tail(str_Common, 1);
		Sprite_Name__Body(__sprite.name.trot + str_Standard, 0);
		Sprite_Name__Leg(__sprite.name.trot + str_Standard, 0);
		Sprite_Name__Marking(str_Standard, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Hair(0);
		Sprite__Refresh__Tail(0);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		Sprite__Trot__Standard__Refresh(1);
	}
	/// <summary>
	/// Like the front-facing walk, frames above Half(10) = 5 wrap down, so 9 becomes 4; poses 4 and
	/// 5 take the lower pivot set, which covers frames 4, 5, 9 and 10 as in the side view.
	/// </summary>
	void Sprite__Trot__Standard__Refresh(int Sprite_Step) {
		int a = Sprite_Step;
		int b = (int)Half(__sprite._step.trot);
		if(a > b) {
			a -= b;
		}
		int c = 1;
		if(a == 4 || a == 5) {
			Set(ref c, 2);
		}
		Sprite__Refresh__Body(a);
		Sprite__Refresh__Leg(a);
		if(c == 1) {
			PosSet(hair_Pivot, __sprite.position.hair.common);
			PosSet(tail_Pivot, __sprite.position.tail.idle.standard);
			PosSet(eyes_Pivot, __sprite.position.eyes.idle.standard);
			PosSet(marking_Pivot, __sprite.position.marking.idle.standard);
			PosSet(nostril_Pivot, __sprite.position.nostril.idle.standard);
		} else {
			PosSet(hair_Pivot, __sprite.position.hair.trot);
			PosSet(tail_Pivot, __sprite.position.tail.trot.standard);
			PosSet(eyes_Pivot, __sprite.position.eyes.trot.standard);
			PosSet(marking_Pivot, __sprite.position.marking.trot.standard);
			PosSet(nostril_Pivot, __sprite.position.nostril.trot.standard);
		}
	}
	// Trot *


	// Gallop *
	void Sprite__Gallop__Side() {
		// Copies base names up to leg.hoof.front and the nostril separately, skipping the marking,
		// which the refresh rebuilds every frame.
		Sets(ref __sprite.names, om.sprite_Names, 0, __sprite._id.leg.hoof.front);
		Set(ref __sprite.names[__sprite._id.face.nostril], om.sprite_Names[__sprite._id.face.nostril]);
		Sprite_Name__Hair(__sprite.name.gallop + str_Side, 0);
		Sprite_Name__Tail(__sprite.name.gallop + str_Side, 0);
		Sprite_Name__Body(__sprite.name.gallop + str_Side, 0);
		Sprite_Name__Leg(__sprite.name.gallop + str_Side, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Nostril();
		PosSet(hair_Pivot, __sprite.position.hair.common);
		PosSet(tail_Pivot, __sprite.position.tail.common);
		Sprite__Gallop__Side__Refresh(1);
	}
	void Sprite__Gallop__Side__Refresh(int Sprite_Step) {
		// The marking is reset to its base and re-suffixed each frame: side step 2 on frames 5 and
		// 6, side step 1 otherwise.
		Set(ref __sprite.names[__sprite._id.face.marking], om.sprite_Names[__sprite._id.face.marking]);
		if(Sprite_Step == 5 || Sprite_Step == 6) {
			Sprite_Name__Marking(str_Side, 2);
		} else {
			Sprite_Name__Marking(str_Side, 1);
		}
		// Eight gallop frames share five hair poses: 1→1, 2→2, 3 and 4→3, 5 and 6→4, 7 and 8→5.
		int a = 1;
		if(Sprite_Step == 1) {
			One(ref a);
		} else if(Sprite_Step == 2) {
			Set(ref a, 2);
		} else if(Sprite_Step == 3 || Sprite_Step == 4) {
			Set(ref a, 3);
		} else if(Sprite_Step == 5 || Sprite_Step == 6) {
			Set(ref a, 4);
		} else {
			Set(ref a, 5);
		}
		Sprite__Refresh__Hair(a);
		Sprite__Refresh__Tail(Sprite_Step);
		Sprite__Refresh__Body(Sprite_Step);
		Sprite__Refresh__Leg(Sprite_Step);
		Sprite__Refresh__Marking();
		// Each frame has its own eye, marking and nostril offset; a frame outside 1 to 8 leaves
		// them where they were.
		if(Sprite_Step == 1) {
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.side._1);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.side._1);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.side._1);
		} else if(Sprite_Step == 2) {
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.side._2);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.side._2);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.side._2);
		} else if(Sprite_Step == 3) {
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.side._3);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.side._3);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.side._3);
		} else if(Sprite_Step == 4) {
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.side._4);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.side._4);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.side._4);
		} else if(Sprite_Step == 5) {
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.side._5);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.side._5);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.side._5);
		} else if(Sprite_Step == 6) {
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.side._6);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.side._6);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.side._6);
		} else if(Sprite_Step == 7) {
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.side._7);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.side._7);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.side._7);
		} else if(Sprite_Step == 8) {
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.side._8);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.side._8);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.side._8);
		}
	}
	/// <summary>
	/// Marking and nostril are drawn once; hair, tail, body, legs and head pivots are drawn per
	/// frame.
	/// </summary>
	void Sprite__Gallop__Standard() {
		Sets(ref __sprite.names, om.sprite_Names, 0, __sprite._id.face.nostril);
		Sprite_Name__Hair(__sprite.name.gallop + str_Standard, 0);
		Sprite_Name__Tail(__sprite.name.gallop + str_Standard, 0);
		Sprite_Name__Body(__sprite.name.gallop + str_Standard, 0);
		Sprite_Name__Leg(__sprite.name.gallop + str_Standard, 0);
		Sprite_Name__Marking(str_Standard, 0);
		Sprite_Name__Nostril(str_Common);
		Sprite__Refresh__Marking();
		Sprite__Refresh__Nostril();
		PosSet(tail_Pivot, __sprite.position.tail.common);
		Sprite__Gallop__Standard__Refresh(1);
	}
	void Sprite__Gallop__Standard__Refresh(int Sprite_Step) {
		// Front-facing hair uses four poses: 1→1, 2→2, 3 and 4→3, 5 to 8→4.
		int a = 1;
		if(Sprite_Step == 1) {
			One(ref a);
		} else if(Sprite_Step == 2) {
			Set(ref a, 2);
		} else if(Sprite_Step == 3 || Sprite_Step == 4) {
			Set(ref a, 3);
		} else {
			Set(ref a, 4);
		}
		Sprite__Refresh__Hair(a);
		Sprite__Refresh__Tail(Sprite_Step);
		Sprite__Refresh__Body(Sprite_Step);
		Sprite__Refresh__Leg(Sprite_Step);
		if(Sprite_Step == 1) {
			PosSet(hair_Pivot, __sprite.position.hair.common);
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.standard._1);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.standard._1);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.standard._1);
		} else if(Sprite_Step == 2) {
			PosSet(hair_Pivot, __sprite.position.hair.common);
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.standard._2);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.standard._2);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.standard._2);
		} else if(Sprite_Step == 3) {
			PosSet(hair_Pivot, __sprite.position.hair.common);
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.standard._3);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.standard._3);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.standard._3);
		} else if(Sprite_Step == 4) {
			PosSet(hair_Pivot, __sprite.position.hair.common);
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.standard._4);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.standard._4);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.standard._4);
		} else if(Sprite_Step == 5) {
			PosSet(hair_Pivot, __sprite.position.hair.common);
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.standard._5);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.standard._5);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.standard._5);
		} else if(Sprite_Step == 6) {
			PosSet(hair_Pivot, __sprite.position.hair.common);
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.standard._6);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.standard._6);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.standard._6);
		} else if(Sprite_Step == 7) {
			// Only frames 7 and 8 lift the hair pivot by 1.
			PosSet(hair_Pivot, __sprite.position.hair.gallop.standard._7);
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.standard._7);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.standard._7);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.standard._7);
		} else if(Sprite_Step == 8) {
			PosSet(hair_Pivot, __sprite.position.hair.gallop.standard._8);
			PosSet(eyes_Pivot, __sprite.position.eyes.gallop.standard._8);
			PosSet(marking_Pivot, __sprite.position.marking.gallop.standard._8);
			PosSet(nostril_Pivot, __sprite.position.nostril.gallop.standard._8);
		}
	}
	// Gallop *
	// Sprite *


	// Eyes *
	void Sprite__Eyes__Reset__Check(bool Reset) {
		if(Reset) {
			Sprite__Eyes__Reset();
		}
	}
	public void Sprite__Eyes__Reset() {
		// Opens the eyes: frame 1, eyeball shown, socket name rebuilt from its base with the
		// common suffix.
		One(ref __sprite.eyes.step);
		Zero(ref __sprite.eyes.timer);
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.eyes.eyeball, __sprite._id.eyes.socket);
		True(om.objs[__sprite._id.eyes.eyeball]);
		Sprite_Name__Eyes_Socket(str_Common, 0);
		Sprite__Refresh__Eyes_Socket(__sprite.eyes.step);
	}
	public void Sprite__Eyes__Update() {
		// Two-phase blink: while open (step 1) the shared blink time from mag runs, then step
		// becomes 2, the eyeball hides and socket frame 2 shows; after __sprite.eyes.time (0.1)
		// step returns to 1 and the eyeball reappears.
		if(__sprite.eyes.step == 1) {
			if(Term_Timer_Step(ref __sprite.eyes.step, ref __sprite.eyes.timer, mag.character.state.common._blink.time)) {
				False(om.objs[__sprite._id.eyes.eyeball]);
				Sprite__Refresh__Eyes_Socket(__sprite.eyes.step);
			}
		} else {
			if(Term_Timer(ref __sprite.eyes.timer, __sprite.eyes.time)) {
				One(ref __sprite.eyes.step);
				True(om.objs[__sprite._id.eyes.eyeball]);
				Sprite__Refresh__Eyes_Socket(__sprite.eyes.step);
			}
		}
	}
	// Eyes *


	// Tail *
	void Sprite__Tail__Set(int State, int Step, float Time) {
		// Starts a tail animation at step 1 with its last step, a cleared timer and a per-step
		// time.
		Set(ref __sprite.tail.state, State);
		One(ref __sprite.tail.step);
		Set(ref __sprite.tail.step_Max, Step);
		Zero(ref __sprite.tail.timer);
		Set(ref __sprite.tail.time, Time);
	}
	void Sprite__Tail__Reset__Check(bool Reset) {
		if(Reset) {
			Sprite__Tail__Reset();
		}
	}
	void Sprite__Tail__Reset() {
		// Idle tail: no steps, a random wait of 1 to 5 before the next wag, the common tail at
		// frame 1, and base depth.
		Sprite__Tail__Set(__sprite.tail._state.idle, 0, UnityEngine.Random.Range(__sprite.tail._time.min, __sprite.tail._time.max));
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.tail.back, __sprite._id.tail.front);
		Sprite_Name__Tail(str_Common, 0);
		Sprite__Refresh__Tail(__sprite.tail.step);
		Sprite__Tail__Depth__Reset();
	}
	void Sprite__Tail__Update() {
		// Idle waits, then starts a 9-step wag at 0.1 per step; wag and action return to idle once
		// the step passes step_Max; walk loops steps 1 and 2 every 0.45.
		if(__sprite.tail.state == __sprite.tail._state.idle) {
			if(Term_Timer(ref __sprite.tail.timer, __sprite.tail.time)) {
				Sprite__Tail__Set(__sprite.tail._state.wag, __sprite.tail._step.wag, __sprite.tail.interval.wag);
				Sprite__Tail__Wag__Refresh();
			}
		} else if(__sprite.tail.state == __sprite.tail._state.wag) {
			if(Term_Timer_Step(ref __sprite.tail.step, ref __sprite.tail.timer, __sprite.tail.time)) {
				// Example: after step 9 the next expiry makes step 10, which is above 9, so the
				// tail resets to idle with a fresh wait.
				if(__sprite.tail.step > __sprite.tail.step_Max) {
					Sprite__Tail__Reset();
				} else {
					Sprite__Tail__Wag__Refresh();
				}
			}
		} else if(__sprite.tail.state == __sprite.tail._state.action) {
			Sprite__Tail__Update__Action();
		} else if(__sprite.tail.state == __sprite.tail._state.walk) {
			if(Term_Timer_Step_Loop(ref __sprite.tail.step, 1, __sprite.tail.step_Max, ref __sprite.tail.timer, __sprite.tail.time)) {
				Sprite__Tail__Walk__Refresh();
			}
		}
	}
	/// <summary>
	/// Public so outside code can advance the two-step swing directly; it resets to idle after step
	/// 2.
	/// </summary>
	public void Sprite__Tail__Update__Action() {
		if(Term_Timer_Step(ref __sprite.tail.step, ref __sprite.tail.timer, __sprite.tail.time)) {
			if(__sprite.tail.step > __sprite.tail.step_Max) {
				Sprite__Tail__Reset();
			} else {
				Sprite__Tail__Action__Refresh();
			}
		}
	}
	void Sprite__Tail__Wag__Refresh() {
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.tail.back, __sprite._id.tail.front);
		Sprite_Name__Tail(str_Side + __sprite.name.wag, 0);
		// Nine steps play frames 1 to 7 and then back through 6 and 5: step 8 shows 6 and step 9
		// shows 5.
		int a = __sprite.tail.step;
		if(__sprite.tail.step == 8) {
			Set(ref a, 6);
		} else if(__sprite.tail.step == 9) {
			Set(ref a, 5);
		}
		Sprite__Refresh__Tail(a);
		// On frames 4 and 5 the tail is drawn one depth above body._1's back depth; other frames
		// return it to the base depth of tail.back.
		if(Inside_Equal(a, 4, 5)) {
			Sprite__Tail__Depth__Add(_Sprite.depth.objects_Back[__sprite._id.body._1] + 1);
		} else {
			Sprite__Tail__Depth__Reset();
		}
	}
	public void Sprite__Tail__Action() {
		// A two-step swing that reuses the 0.1 wag interval.
		Sprite__Tail__Set(__sprite.tail._state.action, __sprite.tail._step.action, __sprite.tail.interval.wag);
		Sprite__Tail__Action__Refresh();
	}
	public void Sprite__Tail__Action__Refresh() {
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.tail.back, __sprite._id.tail.front);
		Sprite_Name__Tail(str_Side + str_Action, 0);
		Sprite__Refresh__Tail(__sprite.tail.step);
	}
	void Sprite__Tail__Walk() {
		Sets(ref __sprite.names, om.sprite_Names, __sprite._id.tail.back, __sprite._id.tail.front);
		Sprite_Name__Tail(str_Common, 0);
		// The walking tail loops two frames at 0.45 with the common name.
		Sprite__Tail__Set(__sprite.tail._state.walk, __sprite.tail._step.walk, __sprite.tail.interval.walk);
		Sprite__Tail__Walk__Refresh();
	}
	void Sprite__Tail__Walk__Refresh() {
		Sprite__Refresh__Tail(__sprite.tail.step);
	}
	void Sprite__Tail__Depth__Reset() {
		Sprite__Tail__Depth__Add(_Sprite.depth.objects_Back[__sprite._id.tail.back]);
	}
	void Sprite__Tail__Depth__Add(int Depth) {
		// Applies the same depth offset to the tail parts, back to front.
		om._Sprites_Depth_Add(Depth, __sprite._id.tail.back, __sprite._id.tail.front);
	}
	// Tail *


	// Physics *
	void Physics__Init() {
		// Creates om.phy at the origin with a 16 by 20 box and the pivot type of this kind, then
		// clears the wall flags.
		mag.physics._New(ref om.phy, Vector2.zero, _physics.size.width, _physics.size.height, _Objects.objects[om.kind_Id].position_Pivot_Type);
		Physics__Wall__Reset();
	}
	void Physics__Update() {
		// Physics_Prev always runs; the speed limit, slope, collision check and state renew run
		// only when om.Term_Physics allows, but gravity in Physics__Common is applied either way.
		om.Physics_Prev();
		if(om.Term_Physics()) {
			om.Physics_Prev_Liquid();
			om.Physics_Speed_Limit();
			// Slope is applied before Physics_Check and only while walking.
			Physics__Slope();
			om.Physics_Check();
			Physics__After();
			Physics__State__Renew();
		}
		Physics__Common();
	}
	void Physics__Slope() {
		if(om.state == __state._id.walk) {
			mag.physics.Slope(ref om.phy, true);
		}
	}
	void Physics__After() {
		// In the jump state, when om.Term__Speed_Y__Heading passes with the fall speed -130,
		// heading is set; State__Jump__Grounded then idles instead of jumping again.
		if(om.Term__Speed_Y__Heading(_physics._speed.fall)) {
			if(om.state == __state._id.jump) {
				True(ref _physics.wall.heading);
			}
		}
	}
	void Physics__State__Renew() {
		// Checks run in priority order and each transition returns, so at most one state change
		// happens per frame: diving, entering liquid, surfacing, losing ground, leaving liquid,
		// jump landings and wall hits, walk, swim and underwater wall hits, and finally drifting
		// out of liquid sideways.
		if(Term__Physics__To__Underwater()) {
			return;
		}
		if(Term__Physics__To__Swim()) {
			return;
		}
		if(om.state == __state._id.underwater) {
			// Receives the liquid type found at the surface; it stays 0 when neither water nor
			// lava matches.
			int a = 0;
			if(Term__Physics__Underwater__Liquid__Out(ref a)) {
				State__Underwater__End(a);
				return;
			}
		}
		om.Term_Effect_Liquid_Out();
		if(Term__State__Ground(om.state) && !om.phy.contact.bottom) {
			State__Jump(__state.jump._state.fall);
			return;
		}
		if(Term__State__Liquid() && !mag.physics.Term_Contact_Liquid(om.phy)) {
			State__Jump(__state.jump._state.fall);
			return;
		}
		if(om.state == __state._id.jump) {
			// A horizontal border counts for a jump only while vertical speed is negative; rising
			// into a wall leaves the jump unchanged.
			if(om.phy.speed.y < 0 && mag.physics.Term_Movement_Border_Horizontal(om.phy)) {
				State__Jump__Wall();
				return;
			}
			if(om.phy.contact.bottom) {
				State__Jump__Grounded();
				return;
			}
		}
		if(om.state == __state._id.walk) {
			if(mag.physics.Term_Movement_Border_Horizontal(om.phy)) {
				State__Walk__Wall();
				return;
			}
		}
		if(om.state == __state._id.swim.forward) {
			if(mag.physics.Term_Movement_Border_Horizontal(om.phy)) {
				State__Swim__Forward__Wall();
				return;
			}
		}
		if(om.state == __state._id.underwater) {
			if(mag.physics.Term_Movement_Border_Horizontal(om.phy)) {
				State__Underwater__Wall();
				return;
			}
		}
		if(Term__State__Liquid()) {
			// A liquid state that moves sideways out of the liquid becomes an up jump.
			if(mag.physics.Term_Liquid_Leave_Horizontal(om.phy)) {
				State__Jump(__state.jump._state.up, true);
				return;
			}
		}
	}
	bool Term__Physics__To__Underwater() {
		// Only when not already underwater and in liquid contact at middle_Upper; the threshold is
		// TPS of the row above the upper-bottom tile plus -9, and a body below it dives.
		if(om.state != __state._id.underwater && om.phy.interact.liquid[mag.physics._interact.liquid.type.all].contacts[
			mag.physics._timeing._new].middle_Upper) {
			float a = TPS(om.phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.upper].list[0].y + 1) + 
				__state.swim.position_Y_Offset;
			if(om.phy.position.world.y < a) {
				State__Underwater();
				return true;
			}
		}
		return false;
	}
	bool Term__Physics__To__Swim() {
		int a = 0;
		// Term_Liquid_In reports entry and the liquid type through a; the body is moved by the -9
		// offset through Position_Water_In before swimming starts, and the entry effect uses the
		// new y.
		if(mag.physics.Term_Liquid_In(om.phy, ref a)) {
			om.Position_Water_In(__state.swim.position_Y_Offset);
			State__Swim__Forward();
			om.Effect_Liquid_Across(om.phy.position.world.y, a);
			return true;
		}
		return false;
	}
	bool Term__Physics__Underwater__Liquid__Out(ref int Type) {
		// Needs non-negative added vertical speed, no liquid contact at the top but contact at the
		// bottom, and the body at or above the surface line from the top tile plus -9; the body is
		// then snapped onto that line.
		if(om.phy.speed.add.y >= 0) {
			if(!om.phy.interact.liquid[mag.physics._interact.liquid.type.all].contacts[mag.physics._timeing._new].top) {
				if(om.phy.interact.liquid[mag.physics._interact.liquid.type.all].contacts[mag.physics._timeing._new].bottom) {
					float a = TPS(
							om.phy.tiles[mag.physics._timeing._new][mag.physics.tile.top].list[0].y) + __state.swim.position_Y_Offset;
					if(om.phy.position.world.y >= a) {
						PosSetY(ref om.phy.position.world, a);
						// The depth layer of the blue water tile picks which layer of the lower
						// middle-bottom tile to read; that tile id decides water or lava.
						int b = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;
						int c = om.phy.tiles[mag.physics._timeing._new][
							mag.physics.tile.middle.bottom.lower].list[0].id[b];
						if(mag.tile.term.Interact__Water(c)) {
							Set(ref Type, mag.physics._interact.liquid.type.water);
						} else if(mag.tile.term.Interact__Lava(c)) {
							Set(ref Type, mag.physics._interact.liquid.type.lava);
						}
						return true;
					}
				}
			}
		}
		return false;
	}
	void Physics__Common() {
		// Gravity 250 with a fall limit of -300 acts only outside liquid states and without bottom
		// contact.
		if(!Term__State__Liquid()) {
			if(!om.phy.contact.bottom) {
				Gravity();
			}
		}
	}
	void Gravity() {
		mag.physics.Gravity_Run(ref om.phy, _physics._speed.gravity, _physics._speed.fall_limit);
	}
	/// <summary>
	/// Walk, turn, jump, swim and underwater entries clear these flags, but idle, look, eat and leg
	/// entries do not, so a front wall found while walking or jumping still steers their end
	/// choices away from walking or eating into it.
	/// </summary>
	void Physics__Wall__Reset() {
		False(ref _physics.wall.front);
		False(ref _physics.wall.back);
		False(ref _physics.wall.top);
		False(ref _physics.wall.heading);
	}
	bool Term__Physics__Wall__Back() {
		// Looks at the side behind the facing: facing right checks the left tile list for a solid
		// right border, otherwise the right list for a solid left border. The loop starts at index
		// 1, so the list's first entry is not checked.
		if(om.phy.direction == right) {
			for(int a = 1; a < om.phy.tiles[mag.physics._timeing._new][mag.physics.tile.left].list.Count; a ++) {
				if(mag.tile.Term__Collider__Border__Right__Solid(om.phy.tiles[mag.physics._timeing._new][mag.physics.tile.left].list[a].colliders)) {
					return true;
				}
			}
		} else {
			for(int a = 1; a < om.phy.tiles[mag.physics._timeing._new][mag.physics.tile.right].list.Count; a ++) {
				if(mag.tile.Term__Collider__Border__Left__Solid(om.phy.tiles[mag.physics._timeing._new][mag.physics.tile.right].list[a].colliders)) {
					return true;
				}
			}
		}
		return false;
	}
	bool Term__Physics__Wall__Top() {
		// Any tile in the top list with a solid bottom border counts as a ceiling; an empty list
		// means none.
		for(int a = 0; a < om.phy.tiles[mag.physics._timeing._new][mag.physics.tile.top].list.Count; a ++) {
			if(mag.tile.Term__Collider__Border__Bottom__Solid(om.phy.tiles[mag.physics._timeing._new][mag.physics.tile.top].list[a].colliders)) {
				return true;
			}
		}
		return false;
	}
	// Physics *


	// Sound *
	void Sound__Init() {
		// The first call sound comes after a random wait of 2 to 8.
		Zero(ref __sound.timer);
		Set(ref __sound.time, UnityEngine.Random.Range(__sound._time.min, __sound._time.max));
	}
	void Sound__Sound__Play() {
		// Each of the three call sounds is picked a third of the time.
		int a = UnityEngine.Random.Range(0, 3);
		if(a == 0) {
			om.Sound_Play(_Sound._id.se.horse.sound._1);
		} else if(a == 1) {
			om.Sound_Play(_Sound._id.se.horse.sound._2);
		} else if(a == 2) {
			om.Sound_Play(_Sound._id.se.horse.sound._3);
		}
	}
	void Sound__Sound__Update() {
		// A new wait of 2 to 8 is drawn before the sound plays; only idle, look, eat, walk, swim
		// forward and swim turn call this, so the other states stay silent.
		if(Term_Timer(ref __sound.timer, __sound.time)) {
			Set(ref __sound.time, UnityEngine.Random.Range(__sound._time.min, __sound._time.max));
			Sound__Sound__Play();
		}
	}
	void Sound__Leg() {
		// number % 2 picks the variant, so the two alternate as the repeat count falls: with
		// number 3 the footsteps use variant 2, then 1 at number 2, then 2 at number 1.
		int a = number % 2;
		int b = _Sound._id.se.horse.leg.leaf._1;
		// Scans the collider depth layers of the tile under the lower middle of the body from the
		// previous timing; the first layer matching a footstep kind wins, plank maps to the stone
		// sound, and with no match the leaf sound stays.
		for(int c = 0; c < _Tile.depth.collider; c ++) {
			int d = om.phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.lower].list[0].id[c];
			
			if(mag.tile_Sprite.term.Term__Footstep__Sound__Grass(d)) {
				Set(ref b, _Sound._id.se.horse.leg.grass._1);
				break;
			} else if(mag.tile_Sprite.term.Term__Footstep__Sound__Leaf(d)) {
				Set(ref b, _Sound._id.se.horse.leg.leaf._1);
				break;
			} else if(mag.tile_Sprite.term.Term__Footstep__Sound__Stone(d)) {
				Set(ref b, _Sound._id.se.horse.leg.stone._1);
				break;
			} else if(mag.tile_Sprite.term.Term__Footstep__Sound__Beach(d)) {
				Set(ref b, _Sound._id.se.horse.leg.beach._1);
				break;
			} else if(mag.tile_Sprite.term.Term__Footstep__Sound__Sand(d)) {
				Set(ref b, _Sound._id.se.horse.leg.sand._1);
				break;
			} else if(mag.tile_Sprite.term.Term__Footstep__Sound__Snow(d)) {
				Set(ref b, _Sound._id.se.horse.leg.snow._1);
				break;
			} else if(mag.tile_Sprite.term.Term__Footstep__Sound__Plank(d)) {
				Set(ref b, _Sound._id.se.horse.leg.stone._1);
				break;
			} else if(mag.tile_Sprite.term.Term__Footstep__Sound__Iron(d)) {
				Set(ref b, _Sound._id.se.horse.leg.iron._1);
				break;
			}
		}
		Sound__Leg_(b, a);
	}
	void Sound__Leg_(int Sound_Id, int Step) {
		// Plays variant 1 or 2 of the chosen ground at the body position; ids are compared against
		// each ground's variant 1, and any Step other than 0 or 1 plays nothing.
		if(Sound_Id == _Sound._id.se.horse.leg.grass._1) {
			if(Step == 0) {
				mag.sound.Play(_Sound._id.se.horse.leg.grass._1, om.phy.position.world);
			} else if(Step == 1) {
				mag.sound.Play(_Sound._id.se.horse.leg.grass._2, om.phy.position.world);
			}
		} else if(Sound_Id == _Sound._id.se.horse.leg.leaf._1) {
			if(Step == 0) {
				mag.sound.Play(_Sound._id.se.horse.leg.leaf._1, om.phy.position.world);
			} else if(Step == 1) {
				mag.sound.Play(_Sound._id.se.horse.leg.leaf._2, om.phy.position.world);
			}
		} else if(Sound_Id == _Sound._id.se.horse.leg.stone._1) {
			if(Step == 0) {
				mag.sound.Play(_Sound._id.se.horse.leg.stone._1, om.phy.position.world);
			} else if(Step == 1) {
				mag.sound.Play(_Sound._id.se.horse.leg.stone._2, om.phy.position.world);
			}
		} else if(Sound_Id == _Sound._id.se.horse.leg.beach._1) {
			if(Step == 0) {
				mag.sound.Play(_Sound._id.se.horse.leg.beach._1, om.phy.position.world);
			} else if(Step == 1) {
				mag.sound.Play(_Sound._id.se.horse.leg.beach._2, om.phy.position.world);
			}
		} else if(Sound_Id == _Sound._id.se.horse.leg.sand._1) {
			if(Step == 0) {
				mag.sound.Play(_Sound._id.se.horse.leg.sand._1, om.phy.position.world);
			} else if(Step == 1) {
				mag.sound.Play(_Sound._id.se.horse.leg.sand._2, om.phy.position.world);
			}
		} else if(Sound_Id == _Sound._id.se.horse.leg.snow._1) {
			if(Step == 0) {
				mag.sound.Play(_Sound._id.se.horse.leg.snow._1, om.phy.position.world);
			} else if(Step == 1) {
				mag.sound.Play(_Sound._id.se.horse.leg.snow._2, om.phy.position.world);
			}
		} else if(Sound_Id == _Sound._id.se.horse.leg.iron._1) {
			if(Step == 0) {
				mag.sound.Play(_Sound._id.se.horse.leg.iron._1, om.phy.position.world);
			} else if(Step == 1) {
				mag.sound.Play(_Sound._id.se.horse.leg.iron._2, om.phy.position.world);
			}
		}
	}
	// Sound *


	// Ride *
	void Ride__Init() {
		// Ride directions are a local enum counted from -1: side, then standard.
		int a = -1;
		Order(ref a, ref _ride._direction.side);
		Order(ref a, ref _ride._direction.standard);
	}
	public void Ride__Direction(int Direction) {
		// Stores the direction and swaps the whole sprite depth set to match it.
		Set(ref _ride.direction, Direction);
		Ride__Sprite__Depth();
	}
	void Ride__Sprite__Depth() {
		// Side uses objects_Backs and standard uses objects_Middle_Backs from the player image
		// entry at depth_Id; any other direction leaves the depth unchanged.
		if(_ride.direction == _ride._direction.side) {
			om._Sprites_Depth(_Sprite.depth.player_Images[_ride.depth_Id].objects_Backs);
		} else if(_ride.direction == _ride._direction.standard) {
			om._Sprites_Depth(_Sprite.depth.player_Images[_ride.depth_Id].objects_Middle_Backs);
		}
	}
	public void Ride__Idle__Side() {
		// The ride poses draw a pose, reset the tail to idle where the pose does not animate it,
		// and then set the ride depth.
		Sprite__Idle__Side();
		Sprite__Tail__Reset();
		Ride__Direction(_ride._direction.side);
	}
	public void Ride__Idle__Standard() {
		Sprite__Idle__Standard();
		Sprite__Tail__Reset();
		Ride__Direction(_ride._direction.standard);
	}
	public void Ride__Idle__Look() {
		Sprite__Look();
		Sprite__Tail__Reset();
		Ride__Direction(_ride._direction.side);
	}
	public void Ride__Leg() {
		Sprite__Leg();
		// Starts the leg pose on the start phase frame 1; the rider code then steps frames through
		// Ride__Leg_.
		Ride__Leg_(__state.leg._step.start, 1);
		Sprite__Tail__Reset();
		Ride__Direction(_ride._direction.side);
	}
	public void Ride__Leg_(int State_Step, int Sprite_Step) {
		Sprite__Leg__Refresh(State_Step, Sprite_Step);
	}
	public void Ride__Roar__Start() {
		// Roar starts on step 1; the later steps come from Ride__Roar__Start_, Ride__Roar__Loop
		// and Ride__Roar__End.
		Ride__Roar__Start_(1);
		Ride__Direction(_ride._direction.side);
	}
	public void Ride__Roar__Start_(int Step) {
		Sprite__Roar__Start(Step);
	}
	public void Ride__Roar__Loop(int Step) {
		Sprite__Roar__Loop(Step);
	}
	public void Ride__Roar__End(int Step) {
		Sprite__Roar__End(Step);
	}
	public void Ride__Trot__Side() {
		Sprite__Trot__Side();
		Ride__Direction(_ride._direction.side);
	}
	public void Ride__Trot__Side__Refresh(int Sprite_Step) {
		Sprite__Trot__Side__Refresh(Sprite_Step);
	}
	public void Ride__Trot__Standard() {
		Sprite__Trot__Standard();
		Ride__Direction(_ride._direction.standard);
	}
	public void Ride__Trot__Standard__Refresh(int Sprite_Step) {
		Sprite__Trot__Standard__Refresh(Sprite_Step);
	}
	public void Ride__Gallop__Side() {
		Sprite__Gallop__Side();
		Ride__Direction(_ride._direction.side);
	}
	public void Ride__Gallop__Side__Refresh(int Sprite_Step) {
		Sprite__Gallop__Side__Refresh(Sprite_Step);
	}
	public void Ride__Gallop__Standard() {
		Sprite__Gallop__Standard();
		Ride__Direction(_ride._direction.standard);
	}
	public void Ride__Gallop__Standard__Refresh(int Sprite_Step) {
		Sprite__Gallop__Standard__Refresh(Sprite_Step);
	}
	public void Ride__Swim__Side() {
		// Ridden swim poses start at frame 1; the refresh methods take the frame from the rider
		// code.
		Sprite__Swim__Side(1);
		Ride__Direction(_ride._direction.side);
	}
	public void Ride__Swim__Side__Refresh(int Sprite_Step) {
		Sprite__Swim__Side__Refresh(Sprite_Step);
	}
	public void Ride__Swim__Standard() {
		Sprite__Swim__Standard(1);
		Ride__Direction(_ride._direction.standard);
	}
	public void Ride__Swim__Standard__Refresh(int Sprite_Step) {
		Sprite__Swim__Standard__Refresh(Sprite_Step);
	}
	public void Ride__Jump__Up() {
		Sprite__Jump__Up();
		Ride__Direction(_ride._direction.side);
	}
	public void Ride__Jump__Middle() {
		Sprite__Jump__Middle();
		Ride__Direction(_ride._direction.side);
	}
	public void Ride__Jump__Down() {
		Sprite__Jump__Down();
		Ride__Direction(_ride._direction.side);
	}
	/// <summary>
	/// Only hair and tail change between jump frames, as in State__Jump__Update.
	/// </summary>
	public void Ride__Jump__Refresh(int Step) {
		Sprite__Refresh__Hair(Step);
		Sprite__Refresh__Tail(Step);
	}
	// Ride *


	// Classes *
	public class __State {
		/// <summary>
		/// Filled by State__Init__Id; all zero before that.
		/// </summary>
		public __State._Id _id = new __State._Id();
		public class _Id {
			public int idle;
			public int look;
			public int eat;
			public int leg;
			public int walk;
			public int turn;
			public int jump;
			public _Id.Swim swim = new _Id.Swim();
			public int underwater;
			public class Swim {
				public int forward;
				public int turn;
			}
		}


		public Idle idle = new Idle();
		public class Idle {
			public _Time _time = new _Time();
			public class _Time {
				/// <summary>
				/// Float range, so both ends can be drawn.
				/// </summary>
				public readonly float min = 0.5f;
				public readonly float max = 3;
			}
		}


		public Eat eat = new Eat();
		public class Eat {
			public _Step _step = new _Step();
			public class _Step {
				public int start;
				public int eating;
				public int rest;
				public int end;
			}
			public _Number _number = new _Number();
			public class _Number {
				/// <summary>
				/// Inclusive because State__Eat adds 1 to max for the int Random.Range.
				/// </summary>
				public readonly int min = 1;
				public readonly int max = 5;
			}
			public _Time _time = new _Time();
			public class _Time {
				public Eating eating = new Eating();
				public class Eating {
					/// <summary>
					/// Lengths of one eating bout and one rest between bouts.
					/// </summary>
					public readonly float min = 2;
					public readonly float max = 6;
				}
				public Rest rest = new Rest();
				public class Rest {
					public readonly float min = 1;
					public readonly float max = 3;
				}
			}
			public Interval interval = new Interval();
			public class Interval {
				/// <summary>
				/// _1 is the frame time of the ready poses, _2 of the alternating eating body
				/// frames.
				/// </summary>
				public readonly float _1 = 0.1f;
				public readonly float _2 = 0.2f;
			}
		}


		public Leg leg = new Leg();
		public class Leg {
			public _Step _step = new _Step();
			public class _Step {
				public int start;
				public int loop;
				public int end;
			}
			public _Number _number = new _Number();
			public class _Number {
				/// <summary>
				/// Loop repeats, inclusive through the +1 in State__Leg.
				/// </summary>
				public readonly int min = 1;
				public readonly int max = 3;
			}
			public Interval interval = new Interval();
			public class Interval {
				/// <summary>
				/// _1 for most leg frames, _2 for start frame 2 and loop frame 3.
				/// </summary>
				public readonly float _1 = 0.1f;
				public readonly float _2 = 0.4f;
			}
		}


		public Walk walk = new Walk();
		public class Walk {
			public Speed speed = new Speed();
			public class Speed {
				/// <summary>
				/// Shared with swim forward, which uses the same speed range.
				/// </summary>
				public readonly float min = 10;
				public readonly float max = 15;
			}
			public _Time _time = new _Time();
			public class _Time {
				public readonly float min = 1;
				public readonly float max = 10;
			}
		}


		public Turn turn = new Turn();
		public class Turn {
			/// <summary>
			/// Time per turn step; a turn takes two steps.
			/// </summary>
			public readonly float time = 0.1f;
		}


		public Jump jump = new Jump();
		public class Jump {
			public _State _state = new _State();
			public class _State {
				public int fall;
				public int up;
				public int _throw;
			}
			public _Step _step = new _Step();
			public class _Step {
				public int up;
				public int middle;
				public int down;
			}
			public Speed speed = new Speed();
			public class Speed {
				public Up up = new Up();
				public class Up {
					public X x = new X();
					public class X {
						/// <summary>
						/// Up jump start speeds, x scaled by direction.
						/// </summary>
						public readonly float min = 50;
						public readonly float max = 80;
					}
					public Y y = new Y();
					public class Y {
						public readonly float min = 100;
						public readonly float max = 120;
					}
				}
				public Y y = new Y();
				public class Y {
					/// <summary>
					/// Vertical speed limits between the up, middle and down jump poses.
					/// </summary>
					public readonly float to_Middle = 20;
					public readonly float to_Down = -20;
				}
			}
		}


		public Swim swim = new Swim();
		public class Swim {
			/// <summary>
			/// Used for diving, entering liquid and surfacing alike.
			/// </summary>
			public readonly float position_Y_Offset = -9;
		}


		public Underwater underwater = new Underwater();
		public class Underwater {
			public Speed speed = new Speed();
			public class Speed {
				public X x = new X();
				public class X {
					/// <summary>
					/// Horizontal speed is drawn from 0 up to this value.
					/// </summary>
					public readonly float max = 20;
				}
				public Y y = new Y();
				public class Y {
					public readonly float min = 20;
					public readonly float max = 30;
				}
			}
		}


		public _Throw _throw = new _Throw();
		public class _Throw {
			/// <summary>
			/// Scales the carried horizontal speed on a throw.
			/// </summary>
			public readonly float speed_Down_Rate = 0.25f;
		}
	}


	public class __Sprite {
		/// <summary>
		/// Shared sprite frame loop: the current frame, elapsed time and time per frame.
		/// </summary>
		public int step;
		public float timer;
		public float time;


		public _Id _id = new _Id();
		public class _Id {
			public Hair hair = new Hair();
			public class Hair {
				public int back;
				public int front;
			}
			/// <summary>
			/// Tail ids use the three-layer type shared with the leg parts.
			/// </summary>
			public _Depth_Three tail = new _Depth_Three();
			public class Body {
				public int _4;
				public int _3;
				public int _2;
				public int _1;
			}
			public Body body = new Body();
			public Leg leg = new Leg();
			public class Leg {
				public _Depth_Three cannon = new _Depth_Three();
				public _Depth_Three pastern = new _Depth_Three();
				public _Depth_Three hoof = new _Depth_Three();
			}
			public Face face = new Face();
			public class Face {
				public int marking;
				public int nostril;
			}
			public Eyes eyes = new Eyes();
			public class Eyes {
				public int eyeball;
				public int socket;
			}
			public _Depth_Three _depth_Three = new _Depth_Three();
			public class _Depth_Three {
				public int back;
				public int middle;
				public int front;
			}
		}


		public Name name = new Name();
		public class Name {
			/// <summary>
			/// Part and pose suffixes joined to root when names are built.
			/// </summary>
			public readonly string root = "Objects_Horse";
			public readonly string cannon = "_Cannon";
			public readonly string pastern = "_Pastern";
			public readonly string hoof = "_Hoof";
			public readonly string marking = "_Marking";
			public readonly string nostril = "_Nostril";
			public readonly string eyeball = "_Eyeball";
			public readonly string socket = "_Socket";
			public readonly string look = "_Look";
			public readonly string eating = "_Eating";
			public readonly string gallop = "_Gallop";
			public readonly string roar = "_Roar";
			public readonly string trot = "_Trot";
			public readonly string underwater = "_Underwater";
			public readonly string wag = "_Wag";
		}


		/// <summary>
		/// Working copy of the base names that each pose rebuilds and refreshes from.
		/// </summary>
		public string[] names;
		public _Step _step = new _Step();
		public class _Step {
			/// <summary>
			/// Set by Sprite__Step__Time; the readonly values below are frame counts per animation.
			/// </summary>
			public int min;
			public int max;
			public readonly int walk = 10;
			public readonly int jump = 2;
			public readonly int swim = 5;
			public readonly int underwater = 6;
			public readonly int trot = 10;
			public readonly int gallop = 8;
		}


		public Interval interval = new Interval();
		public class Interval {
			/// <summary>
			/// Seconds per sprite frame for each animation.
			/// </summary>
			public readonly float walk = 0.15f;
			public readonly float jump = 0.075f;
			public readonly float underwater = 0.075f;
			public readonly float trot = 0.075f;
			public readonly float gallop = 0.05f;
			public readonly float swim = 0.1f;
		}


		public Position position = new Position();
		public class Position {
			public Pivot pivot = new Pivot();
			public class Pivot {
				/// <summary>
				/// Root pivot offsets for standing and carried poses.
				/// </summary>
				public readonly Vector2 standard = new Vector2(0, 15);
				public readonly Vector2 carry = new Vector2(-6, 7);
			}


			public Hair hair = new Hair();
			public class Hair {
				public readonly Vector2 common = Vector2.zero;
				public readonly Vector2 trot = new Vector2(0, -1);
				public Gallop gallop = new Gallop();
				public class Gallop {
					public Standard standard = new Standard();
					public class Standard {
						public readonly Vector2 _7 = new Vector2(0, 1);
						public readonly Vector2 _8 = new Vector2(0, 1);
					}
				}
			}


			public Tail tail = new Tail();
			public class Tail {
				public readonly Vector2 common = Vector2.zero;


				public Idle idle = new Idle();
				public class Idle {
					public readonly Vector2 standard = new Vector2(2, 0);
				}
				public readonly Vector2 carry = new Vector2(-1, 1);
				public Roar roar = new Roar();
				public class Roar {
					public readonly Vector2 _1 = new Vector2(-1, 0);
					public readonly Vector2 _2 = new Vector2(-2, 0);
					public readonly Vector2 _3 = new Vector2(-3, -1);
				}
				public Trot trot = new Trot();
				public class Trot {
					public readonly Vector2 side = new Vector2(0, -1);
					public readonly Vector2 standard = new Vector2(2, -1);
				}
			}


			public Eyes eyes = new Eyes();
			public class Eyes {
				public Idle idle = new Idle();
				public class Idle {
					/// <summary>
					/// Eye pivot offsets per pose; the marking and nostril tables below follow the
					/// same layout.
					/// </summary>
					public readonly Vector2 side = new Vector2(12, 3);
					public readonly Vector2 standard = new Vector2(6, 3);
				}
				public readonly Vector2 look = new Vector2(10, 3);
				public Eat eat = new Eat();
				public class Eat {
					public Ready ready = new Ready();
					public class Ready {
						public readonly Vector2 _1 = new Vector2(14, 0);
						public readonly Vector2 _2 = new Vector2(14, -6);
					}
					public Eating eating = new Eating();
					public class Eating {
						public readonly Vector2 _1 = new Vector2(13, -10);
						public readonly Vector2 _2 = new Vector2(13, -9);
					}
				}
				public Jump jump = new Jump();
				public class Jump {
					public readonly Vector2 up = new Vector2(13, 5);
					public readonly Vector2 middle = new Vector2(14, 2);
					public readonly Vector2 down = new Vector2(15, 1);
				}
				public readonly Vector2 underwater = new Vector2(0, 4);
				public Roar roar = new Roar();
				public class Roar {
					public readonly Vector2 _1 = new Vector2(9, 7);
					public readonly Vector2 _2 = new Vector2(7, 9);
					public readonly Vector2 _3 = new Vector2(4, 10);
					public readonly Vector2 _4 = new Vector2(1, 10);
				}
				public Trot trot = new Trot();
				public class Trot {
					public readonly Vector2 side = new Vector2(12, 2);
					public readonly Vector2 standard = new Vector2(6, 2);
				}
				public Gallop gallop = new Gallop();
				public class Gallop {
					public Side side = new Side();
					public class Side {
						public readonly Vector2 _1 = new Vector2(11, 5);
						public readonly Vector2 _2 = new Vector2(12, 4);
						public readonly Vector2 _3 = new Vector2(12, 3);
						public readonly Vector2 _4 = new Vector2(12, 3);
						public readonly Vector2 _5 = new Vector2(13, 2);
						public readonly Vector2 _6 = new Vector2(13, 2);
						public readonly Vector2 _7 = new Vector2(12, 4);
						public readonly Vector2 _8 = new Vector2(12, 4);
					}
					public Standard standard = new Standard();
					public class Standard {
						public readonly Vector2 _1 = new Vector2(6, 5);
						public readonly Vector2 _2 = new Vector2(6, 4);
						public readonly Vector2 _3 = new Vector2(6, 3);
						public readonly Vector2 _4 = new Vector2(6, 3);
						public readonly Vector2 _5 = new Vector2(6, 3);
						public readonly Vector2 _6 = new Vector2(6, 3);
						public readonly Vector2 _7 = new Vector2(6, 4);
						public readonly Vector2 _8 = new Vector2(6, 4);
					}
				}
			}


			public Marking marking = new Marking();
			public class Marking {
				public Idle idle = new Idle();
				public class Idle {
					public readonly Vector2 side = new Vector2(14.5f, 2.5f);
					public readonly Vector2 standard = new Vector2(8, 2.5f);
				}
				public readonly Vector2 look = new Vector2(12, 2.5f);
				public Eat eat = new Eat();
				public class Eat {
					public Ready ready = new Ready();
					public class Ready {
						public readonly Vector2 _1 = new Vector2(16, -0.5f);
						public readonly Vector2 _2 = new Vector2(15.5f, -8);
					}
					public Eating eating = new Eating();
					public class Eating {
						public readonly Vector2 _1 = new Vector2(14.5f, -12);
						public readonly Vector2 _2 = new Vector2(14.5f, -11);
					}
				}
				public Jump jump = new Jump();
				public class Jump {
					public readonly Vector2 up = new Vector2(13.5f, 2.5f);
					public readonly Vector2 middle = new Vector2(16, 1.5f);
					public readonly Vector2 down = new Vector2(17, 0.5f);
				}
				public readonly Vector2 underwater = new Vector2(0, 4);
				public Roar roar = new Roar();
				public class Roar {
					public readonly Vector2 _1 = new Vector2(11.5f, 6.5f);
					public readonly Vector2 _2 = new Vector2(9, 9.5f);
					public readonly Vector2 _3 = new Vector2(6, 10.5f);
					public readonly Vector2 _4 = new Vector2(3, 10.5f);
				}
				public Trot trot = new Trot();
				public class Trot {
					public readonly Vector2 side = new Vector2(14.5f, 1.5f);
					public readonly Vector2 standard = new Vector2(8, 1.5f);
				}
				public Gallop gallop = new Gallop();
				public class Gallop {
					public Side side = new Side();
					public class Side {
						public readonly Vector2 _1 = new Vector2(13.5f, 4.5f);
						public readonly Vector2 _2 = new Vector2(14.5f, 3.5f);
						public readonly Vector2 _3 = new Vector2(14.5f, 2.5f);
						public readonly Vector2 _4 = new Vector2(14.5f, 2.5f);
						public readonly Vector2 _5 = new Vector2(15, 1.5f);
						public readonly Vector2 _6 = new Vector2(15, 1.5f);
						public readonly Vector2 _7 = new Vector2(14.5f, 3.5f);
						public readonly Vector2 _8 = new Vector2(14.5f, 3.5f);
					}
					public Standard standard = new Standard();
					public class Standard {
						public readonly Vector2 _1 = new Vector2(8, 4.5f);
						public readonly Vector2 _2 = new Vector2(8, 3.5f);
						public readonly Vector2 _3 = new Vector2(8, 2.5f);
						public readonly Vector2 _4 = new Vector2(8, 2.5f);
						public readonly Vector2 _5 = new Vector2(8, 2.5f);
						public readonly Vector2 _6 = new Vector2(8, 2.5f);
						public readonly Vector2 _7 = new Vector2(8, 3.5f);
						public readonly Vector2 _8 = new Vector2(8, 3.5f);
					}
				}
			}


			public Nostril nostril = new Nostril();
			public class Nostril {
				public Idle idle = new Idle();
				public class Idle {
					public readonly Vector2 side = new Vector2(15.5f, 0.5f);
					public readonly Vector2 standard = new Vector2(7.5f, 0.5f);
				}
				public readonly Vector2 look = new Vector2(11.5f, 0.5f);
				public Eat eat = new Eat();
				public class Eat {
					public Ready ready = new Ready();
					public class Ready {
						public readonly Vector2 _1 = new Vector2(16.5f, -2.5f);
						public readonly Vector2 _2 = new Vector2(14.5f, -9.5f);
					}
					public Eating eating = new Eating();
					public class Eating {
						public readonly Vector2 _1 = new Vector2(13.5f, -13.5f);
						public readonly Vector2 _2 = new Vector2(13.5f, -12.5f);
					}
				}
				public Jump jump = new Jump();
				public class Jump {
					public readonly Vector2 up = new Vector2(12.5f, 1.5f);
					public readonly Vector2 middle = new Vector2(16.5f, -0.5f);
					public readonly Vector2 down = new Vector2(17.5f, -1.5f);
				}
				public readonly Vector2 underwater = new Vector2(0, 1.5f);
				public Roar roar = new Roar();
				public class Roar {
					public readonly Vector2 _1 = new Vector2(12.5f, 4.5f);
					public readonly Vector2 _2 = new Vector2(10.5f, 7.5f);
					public readonly Vector2 _3 = new Vector2(7.5f, 8.5f);
					public readonly Vector2 _4 = new Vector2(4.5f, 8.5f);
				}
				public Trot trot = new Trot();
				public class Trot {
					public readonly Vector2 side = new Vector2(15.5f, -0.5f);
					public readonly Vector2 standard = new Vector2(7.5f, -0.5f);
				}
				public Gallop gallop = new Gallop();
				public class Gallop {
					public Side side = new Side();
					public class Side {
						public readonly Vector2 _1 = new Vector2(14.5f, 2.5f);
						public readonly Vector2 _2 = new Vector2(15.5f, 1.5f);
						public readonly Vector2 _3 = new Vector2(15.5f, 0.5f);
						public readonly Vector2 _4 = new Vector2(15.5f, 0.5f);
						public readonly Vector2 _5 = new Vector2(15.5f, -0.5f);
						public readonly Vector2 _6 = new Vector2(15.5f, -0.5f);
						public readonly Vector2 _7 = new Vector2(15.5f, 1.5f);
						public readonly Vector2 _8 = new Vector2(15.5f, 1.5f);
					}
					public Standard standard = new Standard();
					public class Standard {
						public readonly Vector2 _1 = new Vector2(7.5f, 2.5f);
						public readonly Vector2 _2 = new Vector2(7.5f, 1.5f);
						public readonly Vector2 _3 = new Vector2(7.5f, 0.5f);
						public readonly Vector2 _4 = new Vector2(7.5f, 0.5f);
						public readonly Vector2 _5 = new Vector2(7.5f, 0.5f);
						public readonly Vector2 _6 = new Vector2(7.5f, 0.5f);
						public readonly Vector2 _7 = new Vector2(7.5f, 1.5f);
						public readonly Vector2 _8 = new Vector2(7.5f, 1.5f);
					}
				}
			}
		}


		public Eyes eyes = new Eyes();
		public class Eyes {
			/// <summary>
			/// 1 while open, 2 during the blink; time is the closed length.
			/// </summary>
			public int step;
			public float timer;
			public readonly float time = 0.1f;
		}


		public Tail tail = new Tail();
		public class Tail {
			/// <summary>
			/// Current tail animation, its step, last step and timing.
			/// </summary>
			public int state;
			public Tail._State _state = new Tail._State();
			public class _State {
				public int idle;
				public int wag;
				public int action;
				public int walk;
			}
			public int step;
			public int step_Max;
			public float timer;
			public float time;
			public Tail._Step _step = new Tail._Step();
			public class _Step {
				/// <summary>
				/// Step counts: wag 9, action 2, walk 2.
				/// </summary>
				public readonly int wag = 9;
				public readonly int action = 2;
				public readonly int walk = 2;
			}
			public Tail._Time _time = new Tail._Time();
			public class _Time {
				/// <summary>
				/// Wait range before an idle tail starts wagging.
				/// </summary>
				public readonly float min = 1;
				public readonly float max = 5;
			}
			public Interval interval = new Interval();
			public class Interval {
				public readonly float wag = 0.1f;
				public readonly float walk = 0.45f;
			}
		}
	}


	public class _Physics {
		/// <summary>
		/// Front, back and top are set at walls; heading is set during jumps by Physics__After.
		/// </summary>
		public Wall wall = new Wall();
		public class Wall {
			public bool front;
			public bool back;
			public bool top;
			public bool heading;
		}
		public Size size = new Size();
		public class Size {
			/// <summary>
			/// Collision box passed to Physics__Init.
			/// </summary>
			public readonly float width = 16;
			public readonly float height = 20;
		}
		public _Speed _speed = new _Speed();
		/// <summary>
		/// Vertical speeds for the heading check, gravity and fall limit.
		/// </summary>
		public class _Speed {
			public readonly float heading = -10;
			public readonly float fall = -130;
			public readonly float fall_limit = -300;
			public readonly float gravity = 250;
		}
	}


	public class __Sound {
		/// <summary>
		/// Elapsed and target wait between call sounds.
		/// </summary>
		public float timer;
		public float time;
		public _Time _time = new _Time();
		public class _Time {
			public readonly float min = 2;
			public readonly float max = 8;
		}
	}


	public class _Ride {
		/// <summary>
		/// Nothing in this class assigns it; it indexes _Sprite.depth.player_Images in
		/// Ride__Sprite__Depth.
		/// </summary>
		public int depth_Id;
		public int direction;
		public _Direction _direction = new _Direction();
		public class _Direction {
			/// <summary>
			/// Assigned by Ride__Init.
			/// </summary>
			public int side;
			public int standard;
		}
	}
}
