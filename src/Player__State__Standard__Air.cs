/*
 * Drives the player's airborne states: jumping, flying, press-down, tumbling, umbrella floating
 * and broom flying. Each state has an entry method and an update method. The entry method calls
 * state._Set with a state id, then seeds speeds, timers and sprites. The update method advances
 * motion and decides when to hand over to another state. Shared helpers turn input, gravity and
 * wall contact into changes of ply.phy.speed and its add displacement. All per-player data lives
 * on ply (ply.phy, ply.__state, ply._sprite, ply._effects), so entry methods must run before their
 * matching update methods read that data.
 */
using UnityEngine;
using System.Collections.Generic;

public class Player__State__Standard__Air : MyBehaviour {

	// Component.
	public Manager mag;
	public Player__Manager ply;
	public Player__State state;
	public Player__Sprite sprite;
	public Player__Input input;
	public Player__State__Common common;
	public Player__State__Standard__Ground ground;
	public Player__State__Standard__Action action;
	public Player__State__Special special;

	/*
	 *	@ State.
	 */
	public void Init () {
		// Only the jump-origin ids are prepared here; every other state reads its configuration
		// directly from mag on each call.
		Init__Jump ();
	}
	/// <summary>
	/// Shared air step used by most jump, action and tumble updates: stop against walls, apply
	/// horizontal input, convert speed to displacement, then apply gravity.
	/// </summary>
	public void Air__Transform__Run () {
		// Speed_X = 0.
		if (mag.physics.Term_Contact_Horizontal (ply.phy)) {
			// Clearing x speed on side contact keeps a held direction from building speed into a
			// wall between calls.
			Zero (ref ply.phy.speed.x);
		}

		Air__Transform__Movement ();
		// Gravity runs after ply.Speed_Add, so the vertical change made here is not part of the
		// displacement added in this same call.
		Air__Transform__Gravity ();
	}
	public void Air__Transform__Movement () {
		Air__Transform__Movement__X ();
		ply.Speed_Add ();
	}
	/// <summary>
	/// Horizontal air control has no acceleration ramp: any held direction sets speed straight to
	/// standard times the direction, while releasing it lets the speed decay.
	/// </summary>
	void Air__Transform__Movement__X () {
		// Speed_X(Target) -> Input_Direction.
		if (mag.input.direction.horizontal != mag.input.directions._null) {
			Set (ref ply.phy.speed.x, mag.character.speed.x.standard * mag.input.direction.horizontal);
		// Speed_X -> 0.
		} else if (ply.phy.speed.x != 0f) {
			// The decay per unit of TiMe is a fixed share of the standard speed; for example,
			// standard 4 with decelerate_Ratio 0.5 gives a step of 2 scaled by TiMe.
			float acc = mag.character.speed.x.standard * mag.character.speed.x.decelerate_Ratio;
			// The direction comes from the current speed, with the facing direction also passed
			// in, so the step is subtracted on the side the player is actually moving.
			int dir = mag.physics.Speed_To_Direction (ply.phy.speed.x, ply.phy.direction);
			float target = ply.phy.speed.x - (acc.TiMe () * dir);
			// Zero is passed as the crossing point, so the decay is bounded at standstill.
			Check_Target_Across (ref ply.phy.speed.x, target, 0f);
		}
	}
	/// <summary>
	/// Pulls vertical speed down by gravity toward fall_limit, which is approached from above.
	/// </summary>
	public void Air__Transform__Gravity () {
		// A speed already at or below fall_limit skips the block entirely and is left unchanged,
		// not pulled back.
		if (ply.phy.speed.y > mag.character.speed.y.fall_limit) {
			// Speed_Y -> Fall_Limit.
			float target = ply.phy.speed.y - mag.character.speed.y.gravity.TiMe ();
			// For example, speed.y -9, fall_limit -10 and a gravity step of 3 give target -12,
			// which is handed to Check_Target_Bigger with -10 as the bound.
			Check_Target_Bigger (ref ply.phy.speed.y, target, mag.character.speed.y.fall_limit);
		}
	}

	// Jump.
	void Init__Jump () {
		// Assigns the jump-origin ids in this sequence through Order, sharing the running counter
		// num that starts at -1. Jump__Set and Jump__Guide compare against these fields in if/else
		// chains, so if two origins shared an id the first matching branch would win.
		int num = -1;
		Order (ref num, ref ply.__state._jump.from.other);
		Order (ref num, ref ply.__state._jump.from.jump);
		Order (ref num, ref ply.__state._jump.from.level);
		Order (ref num, ref ply.__state._jump.from.fall);
		Order (ref num, ref ply.__state._jump.from.fly);
		Order (ref num, ref ply.__state._jump.from.client_Start);
	}
	/// <summary>
	/// Applies the launch for a given origin. Only the listed origins set a vertical speed.
	/// from.other matches no branch, so returning to Jump after a mid-air action keeps the current
	/// vertical speed.
	/// </summary>
	void Jump__Set (int Jump_State, bool Can_Speed_X_Stop = true) {
		Active (ref ply.__state._air.can_Speed_X_Stop, Can_Speed_X_Stop);
		ply.Direction (ply.phy.direction);
		// A plain jump is the only origin that can zero horizontal speed, and only when
		// Can_Speed_X_Stop is true.
		if (Jump_State == ply.__state._jump.from.jump) {
			if (Can_Speed_X_Stop) {
				Zero (ref ply.phy.speed.x);
			}
			Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.jump);
			mag.sound.Play (_Sound._id.se.jump);
		} else if (Jump_State == ply.__state._jump.from.level) {
			Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.level);
		} else if (Jump_State == ply.__state._jump.from.fall) {
			Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.fall);
		} else if (Jump_State == ply.__state._jump.from.fly) {
			Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.input_Out);
		} else if (Jump_State == ply.__state._jump.from.client_Start) {
			Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.client_Start);
			mag.sound.Play (_Sound._id.se.jump);
		}
		// Speed lines are started for every origin, including from.other.
		mag.effect._movement.Speed_Line__Instantiate__Start ();
	}
	/// <summary>
	/// Standard airborne tick: movement and gravity first, so the speed-line test below sees this
	/// call's vertical speed.
	/// </summary>
	public void Jump__Update () {
		Air__Transform__Run ();
		Jump__Update__Effect ();
	}
	void Jump__Update__Effect () {
		// Vertical speed lines only appear once the player is falling at fall_limit or faster,
		// outside liquid, and when the effect system allows a new line.
		if (ply.phy.speed.y <= mag.character.speed.y.fall_limit && !mag.physics.Term_Contact_Liquid (ply.phy) && mag.effect._movement.Term__Speed_Line__Instantiate ()) {
			mag.effect.Set__Type (mag.effect._id.speed_Line.vertical, Vector2.zero, mag.effect._movement._speed_Line.type.vertical.fall, up);
		}
	}
	/// <summary>
	/// Entering a jump zeroes the run move-combo timer; Jump__Standard__Update refills it while a
	/// direction is kept held.
	/// </summary>
	public void Jump (int Jump_State, bool Can_Speed_X_Stop = true) {
		state._Set (mag.character.state._id.jump.standard);
		Jump__Set (Jump_State, Can_Speed_X_Stop);
		// Reset.
		Zero (ref ply.input.move_Combo.run.timer);

		// Only a from.jump origin produces a tutorial notification.
		Jump__Guide (Jump_State);
	}
	/// <summary>
	/// The horse check comes first, and a successful ride returns before any air movement for this
	/// call, because the ride state has already taken over.
	/// </summary>
	public void Jump__Standard__Update () {
		if (Term__Jump__Standard__Ride__Objects	()) {
			return;
		}

		Jump__Update ();

		// Move_Combo.
		if (input.Term__Direction__Keep ()) {
			// Keeping a direction held in the air re-arms the run combo with the current facing
			// and the full combo time.
			Set (ref ply.input.move_Combo.run.direction, ply.phy.direction);
			Set (ref ply.input.move_Combo.run.timer, ply.input.move_Combo.time);
		}
	}
	/// <summary>
	/// Lets a falling player land on a rideable object. It only runs while down is not held and
	/// speed.y is negative. It scans every object of each kind listed in _Objects.state.ride.jump
	/// and starts the first matching horse ride, returning true.
	/// </summary>
	bool Term__Jump__Standard__Ride__Objects () {
		if (!mag.input._down.keep && ply.phy.speed.y < 0f) {
			Vector2 wor = ply.phy.position.world;
			for (int kind = 0; kind < _Objects.state.ride.jump.Count; kind++) {
				int kind_id = _Objects.state.ride.jump [kind];
				if (mag.objects.kinds [kind_id].objects.Count > 0) {
					for (int obj = 0; obj < mag.objects.kinds [kind_id].objects.Count; obj++) {
						// The object's box centre is its world position plus the collider's middle
						// offset; half the collider size is the reach on each axis.
						Vector2 mid = mag.objects.kinds [kind_id].objects [obj].phy.position.world + mag.objects.kinds [kind_id].objects [obj].phy.collider.middle;
						if (Position_Inside_Range (wor, mid, mag.objects.kinds [kind_id].objects [obj].phy.collider.size.Half ())) {
							// Being inside the box is not enough; the horse test below also
							// requires crossing the saddle height during this step.
							if (Term__Ride__Up__Horse (kind_id, obj)) {
								state.special.objects.animal.horse._Start (kind_id, obj, mag.character.state.special.objects._ride.type.jump);
								return true;
							}
						}
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Accepts a horse that is not in its underwater state, when the player's previous y was at or
	/// above the check height and the current y is at or below it.
	/// </summary>
	bool Term__Ride__Up__Horse (int Kind_Id, int Object_Id) {
		if (mag.objects.term.Horse (Kind_Id) && mag.objects.kinds [Kind_Id].objects [Object_Id].state != mag.objects.kinds [Kind_Id].objects [Object_Id].horse.__state._id.underwater) {
			// For example, horse y 10 with position_Y__Check 1.5 gives top 11.5. A player moving
			// from y 12 to y 11 passes and is snapped to y 10. The crossing test catches a fall
			// that skips past top in one step.
			float top = mag.objects.kinds [Kind_Id].objects [Object_Id].phy.position.world.y + mag.character.state.special.objects._horse.jump_Ride.position_Y__Check;
			if (ply.phy.position.world_Prev.y >= top && ply.phy.position.world.y <= top) {
				PosSetY (ref ply.phy.position.world, mag.objects.kinds [Kind_Id].objects [Object_Id].phy.position.world.y);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same entry as Jump, with the carry state and the held object drawn at the carry position
	/// behind the player.
	/// </summary>
	public void Jump__Carry (int Jump_State, bool Can_Speed_X_Stop = true) {
		state._Set (mag.character.state._id.jump.carry);
		Jump__Set (Jump_State, Can_Speed_X_Stop);
		// Reset.
		Zero (ref ply.input.move_Combo.run.timer);

		// The depth comes from the player's own sprite depth slot, so the carried object sits on
		// that player's back layer.
		sprite.Objects_Position_Depth (
			mag.character.part.objects.position.carry,
			_Sprite.depth.player_Images [ply._sprite.depth_Id].objects_Backs
		);
		Jump__Guide (Jump_State);
	}
	public void Jump__Carry__Update () {
		Jump__Update ();

		// Move_Combo.
		if (input.Term__Direction__Keep ()) {
			Set (ref ply.input.move_Combo.run.direction, ply.phy.direction);
			Set (ref ply.input.move_Combo.run.timer, ply.input.move_Combo.time);
		}
	}

	/// <summary>
	/// Unlike Jump and Jump__Carry, Can_Speed_X_Stop is always left at its default of true here.
	/// </summary>
	public void Jump__Throw_Charge (int Jump_State, bool is_Charge_Start = false) {
		state._Set (mag.character.state._id.jump.throw_Charge);
		Jump__Set (Jump_State);

		sprite.Objects_Position_Depth (
			mag.character.part.objects.position.throw_Charge_Standard,
			_Sprite.depth.player_Images [ply._sprite.depth_Id].objects_Fronts
		);
		// Only a fresh charge clears the active flag and timer; otherwise a charge already in
		// progress keeps its timer through the state change.
		if (is_Charge_Start) {
			False (ref ply.__state._throw.charge.active);
			Zero (ref ply.__state._throw.charge.timer);
		}
		Jump__Guide (Jump_State);
	}
	/// <summary>
	/// Uses the bare air step, so this state shows no falling speed lines, and hands charging to
	/// the objects action.
	/// </summary>
	public void Jump__Throw_Charge__Update () {
		Air__Transform__Run ();
		action.objects.Throw__Charge__Run ();
	}

	/// <summary>
	/// Is_Interact false enters the action state without triggering an interaction at the standard
	/// toggle position.
	/// </summary>
	public void Jump__Action (bool Is_Interact = true) {
		state.Set__Action (mag.character.state._id.jump.action);
		if (Is_Interact) {
			common.Action__Interact (mag.character.state.standard.action._action.position.toggle.standard);
		}

		mag.tutorial.Input__Control__Action ();
	}
	public void Jump__Action__Update () {
		Air__Transform__Run ();
		// When the hand action ends, a held jump button turns into Fly; otherwise the player drops
		// back into Jump with from.other, which keeps the current vertical speed.
		if (common.Term__Action__Hand__Update__End ()) {
			if (mag.input.jump.keep) {
				Fly ();
			} else {
				Jump (ply.__state._jump.from.other, true);
			}
		} 
	}
	public void Jump__Action__To_Action () {
		state._Set (mag.character.state._id.action.standard);
		Set (ref ply.__state.step, 3);
	}

	// Blow Bubble.
	public void Jump__Blow_Bubble__Action () {
		// The handheld sprite is chosen from the current blow-bubble step, so that step must
		// already be set before entry.
		state._Set (mag.character.state._id.jump.blow_Bubble.action);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, ply.__state._blow_Bubble.step);
	}
	public void Jump__Blow_Bubble__Action__Update () {
		Air__Transform__Run ();
		common.Blow_Bubble__Effect (mag.character.state.standard.action._blow_Bubble.effect.position.stand);

		// Once the state timer reaches the configured action time, the bubble moves to its end
		// pose.
		if (Term_Timer (ref ply.__state._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action, true)) {
			Jump__Blow_Bubble__End ();
		}
	}
	public void Jump__Blow_Bubble__End () {
		state._Set (mag.character.state._id.jump.blow_Bubble.end);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, 1);
	}
	/// <summary>
	/// Only air movement runs here; nothing in this method leaves the end state.
	/// </summary>
	public void Jump__Blow_Bubble__End__Update () {
		Air__Transform__Run ();
	}

	// Slash.
	public void Jump__Slash__Action () {
		// Starts the jump slash with sprite step 0 and time 0.
		common.Slash__Action (mag.character.state._id.jump.slash.action, 0, 0f);
	}
	/// <summary>
	/// Slash runs in two phases keyed by ply.__state.step. Note that the start phase reads its
	/// duration, hit point and arm curve from the climb slash settings.
	/// </summary>
	public void Jump__Slash__Action__Update () {
		Jump__Update ();

		if (ply.__state.step == mag.character.state.standard.action._action.step.start) {
			// The pre-advance timer is kept so the hit can be detected as a crossing rather than a
			// comparison.
			float prev = ply.__state._slash.timer;
			// When the start timer completes, Term_Timer_Step advances the step and the arm is
			// reset to angle 0.
			if (Term_Timer_Step (ref ply.__state.step, ref ply.__state._slash.timer, mag.character.state.standard.interact._climb.slash.time, true)) {
				sprite.Arm_Left_Root_Angle (0f);
			} else {
				float half = mag.character.state.standard.interact._climb.slash.time.Half ();
				// The interaction fires exactly once, on the call where the timer crosses half the
				// slash time. With time 0.4 the half is 0.2: a move from 0.18 to 0.22 fires, and a
				// later move from 0.22 to 0.26 does not.
				if (prev < half && ply.__state._slash.timer >= half) {
					action.handheld.Slash__Action__Interact (mag.character.state.standard.action._action.position.toggle.standard);
				}
				sprite.Arm_Left_Root_Angle (mag.character.state.standard.interact._climb.slash.arm_Angle_Anim.Evaluate (ply.__state._slash.timer));
			}
		} else if (ply.__state.step == mag.character.state.standard.action._action.step.end) {
			if (Term_Timer (ref ply.__state._slash.timer, mag.character.state.standard.action._slash._time.action.end, true)) {
				// A queued combo turns the player to the direction given by common and restarts
				// the slash instead of ending.
				if (ply.__state._slash.combo) {
					ply.Direction (common.Slash__End__Direction ());
					Jump__Slash__Action ();
				} else {
					Jump__Slash__End ();
				}
			}
		}
	}
	/// <summary>
	/// Unlike Jump__Slash__Action, this path goes straight to state._Set with step 0 and time 0.
	/// </summary>
	public void Jump__Slash__End () {
		state._Set (mag.character.state._id.jump.slash.end, 0, 0f);
	}
	public void Jump__Slash__End__Update () {
		Jump__Update ();

		// The timer is not reset on expiry, so after the end time has passed the player stays in
		// the end pose until the action button is released, then returns to Jump.
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end, false)) {
			if (!mag.input.action.keep) {
				Jump (ply.__state._jump.from.other, true);
			}
		}
	}

	// Gun Shoot.
	public void Jump__Gun_Shoot__Shoot () {
		state._Set (mag.character.state._id.jump.gun_Shoot.shoot, 0, 0f);
		common.Gun_Shoot__Shoot (0f);
	}
	public void Jump__Gun_Shoot__Shoot__Update () {
		Jump__Update ();
		// The end image id is passed so common can decide when the shot animation is over.
		if (common.Term__Gun_Shoot__Shoot__Update__End (_Image.state.jump.gun_Shoot.end)) {
			// Combo shots turn the player to the direction given by common before firing again.
			if (ply.__state._gun_Shoot.combo) {
				ply.Direction (common.Gun_Shoot__End__Direction ());
				Jump__Gun_Shoot__Shoot ();
			} else {
				Jump__Gun_Shoot__End ();
			}
		}
	}
	void Jump__Gun_Shoot__End () {
		state._Set (mag.character.state._id.jump.gun_Shoot.end, 0, 0f);
	}
	/// <summary>
	/// After the end phase completes the player resumes Jump with from.other, keeping vertical
	/// speed.
	/// </summary>
	public void Jump__Gun_Shoot__End__Update () {
		Jump__Update ();
		if (common.Term__Gun_Shoot__End__Update__End ()) {
			Jump (ply.__state._jump.from.other, true);
		}
	}

	/// <summary>
	/// The tutorial only hears about jumps whose origin is from.jump.
	/// </summary>
	public void Jump__Guide (int Jump_State) {
		if (Jump_State == ply.__state._jump.from.jump) {
			mag.tutorial.Input__Control__Jump ();
		}
	}

	/*
	 *	@ Fly.
	 */
	void Fly__Set () {
		ply.Direction (ply.phy.direction);
		Set (ref ply.phy.speed.y, mag.character.state.standard.air._fly.speed);

		Fly__Update__Foot_Sprite ();
		mag.character.effect.State__New__and__Time (ref ply._effects, mag.character.state.standard.air._fly.effect.interval);
		mag.sound.Fly ();
	}
	/// <summary>
	/// Flying applies horizontal movement and displacement but no gravity, so within this class
	/// vertical speed keeps the value set by Fly__Set.
	/// </summary>
	public void Fly__Update () {
		Air__Transform__Movement ();

		// The sprite step loops between 1 and step_Max; the foot image is only redrawn on calls
		// where the step advances.
		if (Term_Timer_Step_Loop (ref ply._sprite.step, 1, ply._sprite.step_Max, ref ply._sprite.timer, ply._sprite.time, true)) {
			Fly__Update__Foot_Sprite ();
		}
		Fly__Update__Effect ();
	}
	public void Fly__Update__Foot_Sprite () {
		// Last turns the 1-based sprite step into an index, as it turns Tiles.Count into the last
		// index further down; step 1 reads image 0.
		int step = Last (ply._sprite.step);
		// A step outside the fly image table leaves the foot sprite as it was.
		if (step.Inside_Equal (0, Last (_Image.state.fly.standard.Length))) {
			sprite.Image_Foot (_Image.state.fly.standard [step], _Dressing._foot._color.type.motion);
		}
	}
	public void Fly__Update__Effect () {
		int id = 0;
		Vector2 pos = ply.phy.position.world;
		// id receives the liquid tile found at the player's position, and a ripple is spawned only
		// when effect slot 0's interval has elapsed.
		if (mag.tile.Term__Tile__Liquid (ref id, pos) && mag.character.effect.Term__State__Timer (ref ply._effects, 0)) {
			mag.effect.Set__Type (mag.effect._id.liquid.ripple, pos, id, 0);
		}
	}
	/// <summary>
	/// Fly states start at the configured fly sprite step with the action interval as their time.
	/// </summary>
	public void Fly () {
		state._Set (mag.character.state._id.fly.standard, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
		Fly__Set ();

		Fly__Guide ();
	}

	public void Fly__Carry () {
		state._Set (mag.character.state._id.fly.carry, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
		Fly__Set ();

		sprite.Objects_Position_Depth (
			mag.character.part.objects.position.carry,
			_Sprite.depth.player_Images [ply._sprite.depth_Id].objects_Backs
		);
		Fly__Guide ();
	}

	/// <summary>
	/// Mirrors Jump__Throw_Charge with fly motion; is_Charge_Start again decides whether an ongoing
	/// charge is kept.
	/// </summary>
	public void Fly__Throw_Charge (bool is_Charge_Start = false) {
		state._Set (mag.character.state._id.fly.throw_Charge, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
		Fly__Set ();

		sprite.Objects_Position_Depth (
			mag.character.part.objects.position.throw_Charge_Standard,
			_Sprite.depth.player_Images [ply._sprite.depth_Id].objects_Fronts
		);
		if (is_Charge_Start) {
			False (ref ply.__state._throw.charge.active);
			Zero (ref ply.__state._throw.charge.timer);
		}
		Fly__Guide ();
	}
	public void Fly__Throw_Charge__Update () {
		Fly__Update ();
		action.objects.Throw__Charge__Run ();
	}

	public void Fly__Slash__Action () {
		common.Slash__Action (
			mag.character.state._id.fly.slash.action,
			mag.character.state.standard.air._fly.sprite.step,
			time_Interval_Action
		);
	}
	/// <summary>
	/// Same two-phase slash as the jump version, driven by fly movement, but the end phase has no
	/// combo branch and always goes to Fly__Slash__End.
	/// </summary>
	public void Fly__Slash__Action__Update () {
		Fly__Update ();

		if (ply.__state.step == mag.character.state.standard.action._action.step.start) {
			float prev = ply.__state._slash.timer;
			if (Term_Timer_Step (ref ply.__state.step, ref ply.__state._slash.timer, mag.character.state.standard.interact._climb.slash.time, true)) {
				sprite.Arm_Left_Root_Angle (0f);
			} else {
				float half = mag.character.state.standard.interact._climb.slash.time.Half ();
				if (prev < half && ply.__state._slash.timer >= half) {
					action.handheld.Slash__Action__Interact (mag.character.state.standard.action._action.position.toggle.standard);
				}
				sprite.Arm_Left_Root_Angle (mag.character.state.standard.interact._climb.slash.arm_Angle_Anim.Evaluate (ply.__state._slash.timer));
			}
		} else if (ply.__state.step == mag.character.state.standard.action._action.step.end) {
			if (Term_Timer (ref ply.__state._slash.timer, mag.character.state.standard.action._slash._time.action.end, true)) {
				Fly__Slash__End ();
			}
		}
	}
	public void Fly__Slash__End () {
		state._Set (mag.character.state._id.fly.slash.end, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
	}
	public void Fly__Slash__End__Update () {
		Fly__Update ();

		if (common.Term__Timer__Input_Action_Keep_False (ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end)) {
			Fly ();
		}
	}

	// Gun Shoot.
	public void Fly__Gun_Shoot__Shoot () {
		state._Set (mag.character.state._id.fly.gun_Shoot.shoot, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
		common.Gun_Shoot__Shoot (0f);
	}
	/// <summary>
	/// Unlike the jump version, a combo shot here repeats without changing facing.
	/// </summary>
	public void Fly__Gun_Shoot__Shoot__Update () {
		Fly__Update ();
		if (common.Term__Gun_Shoot__Shoot__Update__End (_Image.state.fly.gun_Shoot.end)) {
			if (ply.__state._gun_Shoot.combo) {
				Fly__Gun_Shoot__Shoot ();
			} else {
				Fly__Gun_Shoot__End ();
			}
		}
	}
	void Fly__Gun_Shoot__End () {
		state._Set (mag.character.state._id.fly.gun_Shoot.end, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
	}
	public void Fly__Gun_Shoot__End__Update () {
		Fly__Update ();
		if (common.Term__Gun_Shoot__End__Update__End ()) {
			Fly ();
		}
	}

	void Fly__Guide () {
		mag.tutorial.Input__Control__Fly ();
	}

	/* 
	 *	@ Press_Down.
	 */
	void Press_Down__Transform_Run () {
		ply.phy.speed.add.y += ply.phy.speed.y.TiMe ();
		Air__Transform__Gravity ();
	}
	// Ready.
	public void Press_Down__Ready () {
		// The ready duration is passed to state._Set, and the update waits on ply._sprite.time.
		state._Set (mag.character.state._id.press_Down.ready, 0, mag.character.state.standard.air._press_Down.ready.time);
		Set (ref ply.phy.speed.y, mag.character.state.standard.air._press_Down.ready.speed_Y);
	}
	/// <summary>
	/// Hovers at ready.speed_Y under normal gravity until the sprite timer expires, then dives.
	/// </summary>
	public void Press_Down__Ready__Update () {		
		Press_Down__Transform_Run ();
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time, true)) {
			Press_Down__Down ();
		}
	}
	// Down.
	void Press_Down__Down () {
		state._Set (mag.character.state._id.press_Down.down);
		mag.character.effect.State__New__and__Time (ref ply._effects, mag.character.state.standard.air._press_Down.down.effect.interval);
		mag.effect._movement.Speed_Line__Instantiate__Start ();
	}
	/// <summary>
	/// Landing is tested before any motion, so the call that touches ground only performs the
	/// spring.
	/// </summary>
	public void Press_Down__Down__Update () {
		// Spring.
		if (ply.phy.contact.bottom) {
			// Returning here skips the dive's own acceleration and effects for the landing call.
			Press_Down__Spring ();
			return;
		}

		// Speed_Ratio.
		ply.phy.speed.add.y += ply.phy.speed.y.TiMe ();

		// Gravity.
		if (ply.phy.speed.y > mag.character.state.standard.air._press_Down.down.speed.limit) {
			// The dive uses its own acceleration and speed limit instead of gravity and
			// fall_limit; a speed already past the limit is left unchanged.
			float target = ply.phy.speed.y - mag.character.state.standard.air._press_Down.down.speed.accelerate.TiMe ();
			Check_Target_Bigger (ref ply.phy.speed.y, target, mag.character.state.standard.air._press_Down.down.speed.limit);
		}

		// Effect.
		Press_Down__Down__Update__Effect__Liquid ();
		Press_Down__Down__Update__Effect__Speed_Line ();
	}
	void Press_Down__Down__Update__Effect__Liquid () {
		// Ripples and speed lines only appear once the dive is at least as fast as
		// effect.speed_Limit.
		if (ply.phy.speed.y <= mag.character.state.standard.air._press_Down.down.effect.speed_Limit) {
			int id = 0;
			Vector2 pos = ply.phy.position.world;
			if (mag.tile.Term__Tile__Liquid (ref id, pos)) {
				if (mag.character.effect.Term__State__Timer (ref ply._effects, 0)) {
					// The second ripple mirrors the configured offset across the player's x,
					// giving one splash on each side.
					Vector2 off = new Vector2 (
						mag.character.state.standard.air._press_Down.down.effect.position_Offset.x.Opposite (),
						mag.character.state.standard.air._press_Down.down.effect.position_Offset.y
					);
					mag.effect.Set__Type (mag.effect._id.liquid.ripple, ply.phy.position.world + mag.character.state.standard.air._press_Down.down.effect.position_Offset, id, 0);
					mag.effect.Set__Type (mag.effect._id.liquid.ripple, ply.phy.position.world + off, id, 0);
				}
			}
		}
	}
	/// <summary>
	/// Dive speed lines use the press-down vertical type.
	/// </summary>
	void Press_Down__Down__Update__Effect__Speed_Line () {
		if (ply.phy.speed.y <= mag.character.state.standard.air._press_Down.down.effect.speed_Limit) {
			if (mag.effect._movement.Term__Speed_Line__Instantiate ()) {
				mag.effect.Set__Type (mag.effect._id.speed_Line.vertical, Vector2.zero, mag.effect._movement._speed_Line.type.vertical.press_Down, up);
			}
		}
	}
	// Spring.
	void Press_Down__Spring () {
		// Spring bounces the player with spring.speed_Y, breaks tiles, shakes the camera and plays
		// hit and smoke effects.
		state._Set (mag.character.state._id.press_Down.spring);
		Set (ref ply.phy.speed.y, mag.character.state.standard.air._press_Down.spring.speed_Y);
		// The landing left contact.bottom set; clearing it keeps Press_Down__Spring__Update from
		// ending the bounce on its first call.
		False (ref ply.phy.contact.bottom);

		// Tile.
		Term__Press_Down__Spring__Hit ();

		// Camera.
		mag.camera.Shake ();

		// Effect.
		mag.effect._Set (mag.effect._id.press_Down.hit, ply.phy.position.world, 0);

		Vector2 off = new Vector2 (
			mag.character.state.standard.air._press_Down.spring.effect.position_Offset.x.Opposite (),
			mag.character.state.standard.air._press_Down.spring.effect.position_Offset.y
		);
		mag.effect._Set (mag.effect._id.press_Down.smoke, ply.phy.position.world + mag.character.state.standard.air._press_Down.spring.effect.position_Offset, right);
		mag.effect._Set (mag.effect._id.press_Down.smoke, ply.phy.position.world + off, left);
		mag.sound.Heavy ();
	}
	/// <summary>
	/// Resolves what the landing hit. An explodable tile takes priority and stops any breaking.
	/// Otherwise it breaks press-type tiles under the left and right foot columns across all
	/// collider depths, and plays one break sound if anything broke.
	/// </summary>
	void Term__Press_Down__Spring__Hit () {
		bool line = true;
		// When both foot columns share the same first tile x, line stays true and only the left
		// column is processed, so the same tiles are not handled twice.
		if (ply.phy.tiles [mag.physics._timeing._new] [mag.physics.tile.left].list [0].x != ply.phy.tiles [mag.physics._timeing._new] [mag.physics.tile.right].list [0].x) {
			False (ref line);
		}

		// The explode check only looks at the first tile entry of each column on the front depth.
		if (Press_Down__Spring__Hit__Explode (mag.physics.tile.left)) { return; };
		if (!line) {
			if (Press_Down__Spring__Hit__Explode (mag.physics.tile.right)) { return; };
		}
			
		bool is_Break = false;
		List<Tile__Manager._Coord> tiles = new List<Tile__Manager._Coord> ();
		int num = 0;

		// Each depth layer below the collider depth is checked for press.down breakables at entry
		// 0, then for press.up breakables.
		for (int depth = 0; depth < _Tile.depth.collider; depth++) {
			Zero (ref num);
			Press_Down__Spring__Hit__Tile (ref is_Break, ref tiles, mag.physics.tile.left, num, depth, _Tile._break.press.down);
			if (!line) {
				Press_Down__Spring__Hit__Tile (ref is_Break, ref tiles, mag.physics.tile.right, num, depth, _Tile._break.press.down);
			}
			// A bottom margin of exactly zero moves the press.up check to entry 1 of the column's
			// tile list instead of entry 0.
			if (ply.phy.margin [mag.physics._timeing._new].remain.bottom == 0f) {
				Set (ref num, 1);
			}
			Press_Down__Spring__Hit__Tile (ref is_Break, ref tiles, mag.physics.tile.left, num, depth, _Tile._break.press.up);
			if (!line) {
				Press_Down__Spring__Hit__Tile (ref is_Break, ref tiles, mag.physics.tile.right, num, depth, _Tile._break.press.up);
			}
		}

		// Tiles shares one flag and list across every call, so the break sound plays once however
		// many tiles went.
		if (is_Break) {
			ply.sound.Play_Send (_Sound._id.se.tile_Break);
		}
	}
	/// <summary>
	/// Queues the front tile at the column's first entry for explosion when it is inside the
	/// world's y range and is an explode interactable.
	/// </summary>
	bool Press_Down__Spring__Hit__Explode (int Tile) {
		int x = ply.phy.tiles [mag.physics._timeing._new] [Tile].list [0].x;
		int y = ply.phy.tiles [mag.physics._timeing._new] [Tile].list [0].y;
		if (mag.tile.Inside__World__Y (y)) {
			// Origin resolves the cell to its tile's origin, and that origin position is what gets
			// queued.
			Tile__Manager._Origin origin = mag.tile.Origin (x, y, _Tile.depth.front);
			if (mag.tile.term.Interact__Explode (origin.id)) {
				mag.tile.explode.Add (origin.position);
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Breaks one tile from the given column and list entry at the given depth if its type matches
	/// Break_Type.
	/// </summary>
	void Press_Down__Spring__Hit__Tile (ref bool Is_Break, ref List<Tile__Manager._Coord> Tiles, int Tile, int List_Id, int Depth, int Break_Type) {
		int x = ply.phy.tiles [mag.physics._timeing._new] [Tile].list [List_Id].x;
		int y = ply.phy.tiles [mag.physics._timeing._new] [Tile].list [List_Id].y;
		if (mag.tile.Inside__World__Y (y)) {
			// Working from the origin means a tile spanning several cells resolves to one
			// coordinate.
			Tile__Manager._Origin origin = mag.tile.Origin (x, y, Depth);
			if (mag.tile.Term__Break__Type (origin.id, Break_Type)) {
				// Deduplicating by origin and depth stops a tile reached from both columns, or by
				// both break types, from being removed twice.
				if (!mag.tile.Term__Tile_In_List (Tiles, origin.x, origin.y, Depth)) {
					Tiles.Add (new Tile__Manager._Coord ());
					int last = Last (Tiles.Count);
					Set (ref Tiles [last].x, origin.x);
					Set (ref Tiles [last].y, origin.y);
					Set (ref Tiles [last].depth, Depth);

					mag.tile.change.Change_Check_Remove (origin.position, Depth, mag.tile.change._remove.effect_Type._break);
					True (ref Is_Break);
				}
			}
		}
	}
	/// <summary>
	/// The bounce rises and falls under normal gravity with no horizontal control.
	/// </summary>
	public void Press_Down__Spring__Update () {
		Press_Down__Transform_Run ();

		// The bounce ends only once vertical speed is zero or downward and the player is touching
		// ground again.
		if (ply.phy.speed.y <= 0f && ply.phy.contact.bottom) {
			Press_Down__End ();
		}
	}
	// End.
	void Press_Down__End () {
		// Set__Speed_Zero is used so the end pose starts at rest.
		state.Set__Speed_Zero (mag.character.state._id.press_Down.end);
	}
	public void Press_Down__End__Update () {
		// The end pose holds for as long as down is kept held; on release the player goes to
		// ground idle with arguments false and 0.
		if (!mag.input._down.keep) {
			ground._static.Idle (false, 0);
		}
	}

	/* ==========
	 *	@ Tumble.
	 * ==========
	*/
	public void Tumble (bool Can_Speed_X_Stop = true, bool Can_Idle = true) {
		// Tumble keeps only horizontal speed and records the starting height in _tumble.position_Y
		// for whatever reads it later.
		state._Set (mag.character.state._id.tumble);
		Active (ref ply.__state._air.can_Speed_X_Stop, Can_Speed_X_Stop);
		Active (ref ply.__state._tumble.can_Idle, Can_Idle);
		Zero (ref ply.phy.speed.y);

		// The flags above are stored on ply.__state for other code to read; this class only writes
		// them.
		Set (ref ply.__state._tumble.position_Y, ply.phy.position.world.y);

		// UI.
		special.UI_Enable (true);

		// Effect.
		ply.effect.End ();
		ply.sound.Stop ();
	}
	/// <summary>
	/// Tumbling uses the shared air step, so wall stops, horizontal input and gravity all apply.
	/// </summary>
	public void Tumble__Update () {
		Air__Transform__Run ();
	}

	/// <summary>
	/// Knocks the player into a tumble when they are within reach of an explosion at tile Position
	/// with superposition index Step. Step also scales the launch, and it must be a valid index
	/// into superpositions.
	/// </summary>
	public void Tumble__Explode (Vector2 Position, int Step) {
		// The explosion point is shifted by half a tile in x and minus half a tile in y before the
		// distance test, using the same TPS conversion as the range.
		Vector2 point = Position.TPS () + new Vector2 (0.5f.TPS (), -0.5f.TPS ());
		// The reach is the superposition radius plus one tile, converted with TPS.
		float range = mag.tile.explode.superpositions [Step].radius + 1;
		range = range.TPS ();
		if (range >= Vector2.Distance (point, ply.phy.position.world)) {
			Tumble (false, false);

			// Speed_X.
			float acc_X = mag.character.state.standard.air._tumble.explode.x.per_Step * Step;
			// Horizontal launch always points away from the explosion. With standard 3, per_Step 1
			// and Step 2, acc_X is 2 and target 5, so speed x is drawn between 2 and 5, or between
			// -5 and -2 when the explosion is to the right.
			float target = mag.character.state.standard.air._tumble.explode.x.standard + acc_X;
			float speed_X = 0f;
			if (point.x > ply.phy.position.world.x) {
				speed_X = Random.Range (target.Opposite (), acc_X.Opposite ());
			} else {
				speed_X = Random.Range (acc_X, target);
			}
			Set (ref ply.phy.speed.x, speed_X);

			// Speed_Y.
			float acc_Y = mag.character.state.standard.air._tumble.explode.y.standard + mag.character.state.standard.air._tumble.explode.y.per_Step * Step;
			// Vertical launch is a random spread around acc_Y. With standard 6, per_Step 1, Step 2
			// and offset_Ratio 0.25, acc_Y is 8 and speed y is drawn between 6 and 10.
			float off = acc_Y * mag.character.state.standard.air._tumble.explode.y.offset_Ratio;
			float speed_Y = Random.Range (acc_Y - off, acc_Y + off);
			Set (ref ply.phy.speed.y, speed_Y);
		}
	}

	/// <summary>
	/// Rebuilds an explosion knock-back from a packed string. data is passed by ref to each parse,
	/// so the fixed-width fields are read in order x, y, step. Any field that fails to parse
	/// abandons the message with no effect.
	/// </summary>
	public void Receive__Tumble__Explode (string Data) {
		string data = Data;

		int x = 0;
		if (Term_Int_Parse_Length (ref x, ref data, _StrLength.world_Size)) { } else { return; }
		int y = 0;
		if (Term_Int_Parse_Length (ref y, ref data, _StrLength.world_Size)) { } else { return; }
		int id = 0;
		// The step field's width is the digit count of the superposition step number; a number of
		// 10, for example, gives two characters.
		if (Term_Int_Parse_Length (ref id, ref data, mag.tile.explode._superposition.step.number.ToString ().Length)) { } else { return; }

		Vector2 origin = new Vector2 (x, y);
		Tumble__Explode (origin, id);
	}

	/*
	 * ==============
	 *	@ Umberlla.
	 * ==============
	*/
	// Float.
	public void Umberlla_Float () {
		// Resetting the animation timer restarts the sway from its first frame and sound point.
		state._Set (mag.character.state._id.umberlla_Float);
		Zero (ref ply.__state._umberlla_Float.timer);

		Umberlla_Float__Speed_Y_Fall_Limit ();
	}
	/// <summary>
	/// Caps falling speed at fall_limit times fall_Ratio by raising any faster fall to it. With
	/// fall_limit -10 and ratio 0.3 the cap is -3, so a speed of -8 becomes -3.
	/// </summary>
	void Umberlla_Float__Speed_Y_Fall_Limit () {
		float limit = mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio;
		if (ply.phy.speed.y < limit) {
			Set (ref ply.phy.speed.y, limit);
		}
	}
	/// <summary>
	/// Animation runs before movement.
	/// </summary>
	public void Umberlla_Float__Update () {
		Umberlla_Float__Update__Animation ();
		Umberlla_Float__Update__Movement ();
	}
	void Umberlla_Float__Update__Animation () {
		// The pre-advance timer is kept so the sound test can detect the timer crossing a point.
		float timer = ply.__state._umberlla_Float.timer;

		// The timer advances by one step of the sway cycle, and both angle curves are sampled at
		// the new value.
		Term_Timer (ref ply.__state._umberlla_Float.timer, mag.character.state.standard.air._umberlla_Float.anim.time, true);
		AngleSet (ply.image.body_Middle_Root, mag.character.state.standard.air._umberlla_Float.anim.body.angle.Evaluate (ply.__state._umberlla_Float.timer));
		AngleSet (ply.image.handheld_Angle, mag.character.state.standard.air._umberlla_Float.anim.umberlla.angle.Evaluate (ply.__state._umberlla_Float.timer));

		// Se.
		if (Term__Umberlla_Float__Sound (timer)) {
			mag.sound.Umberlla__Air_Float ();
		}
	}
	/// <summary>
	/// Two sound points sit in the cycle. The first is at time × (active/2 + stop), the second one
	/// full active-plus-stop span later. With time 2, active 0.4 and stop 0.1, they fall at 0.6 and
	/// 1.6.
	/// </summary>
	bool Term__Umberlla_Float__Sound (float Timer_Prev) {
		float time = 0f;
		time += mag.character.state.standard.air._umberlla_Float.anim.time * mag.character.state.standard.air._umberlla_Float.anim.time_Ratio.active.Half ();
		time += mag.character.state.standard.air._umberlla_Float.anim.time * mag.character.state.standard.air._umberlla_Float.anim.time_Ratio.stop;
		if (Timer_Prev < time && ply.__state._umberlla_Float.timer >= time) {
			return true;
		}

		time += mag.character.state.standard.air._umberlla_Float.anim.time * mag.character.state.standard.air._umberlla_Float.anim.time_Ratio.active;
		time += mag.character.state.standard.air._umberlla_Float.anim.time * mag.character.state.standard.air._umberlla_Float.anim.time_Ratio.stop;
		if (Timer_Prev < time && ply.__state._umberlla_Float.timer >= time) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Horizontal control matches the jump, but the displacement added uses only speed.ratio of the
	/// x speed. Vertical displacement uses the full speed and is added before this call's vertical
	/// adjustment.
	/// </summary>
	void Umberlla_Float__Update__Movement () {
		// Speed_X = 0.
		if (mag.physics.Term_Contact_Horizontal (ply.phy)) {
			Zero (ref ply.phy.speed.x);
		}
		Air__Transform__Movement__X ();
		ply.phy.speed.add.x += (ply.phy.speed.x * mag.character.state.standard.air._umberlla_Float.speed.x.ratio).TiMe ();
		ply.phy.speed.add.y += ply.phy.speed.y.TiMe ();
		Umberlla_Float__Update__Movement_Y ();
	}
	void Umberlla_Float__Update__Movement_Y () {
		// Speed_Y(Target) -> Up_Ratio.
		if (mag.input.direction.vertical == mag.input.directions.up) {
			// Holding up steers vertical speed toward the sign-flipped fall limit scaled by
			// up_Ratio, approaching from either side at a gravity step scaled by the same ratio.
			float limit = (mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.up_Ratio).Opposite ();
			float acc = mag.character.speed.y.gravity.TiMe () * mag.character.state.standard.air._umberlla_Float.speed.y.up_Ratio;
			if (ply.phy.speed.y < limit) {
				float target = ply.phy.speed.y + acc;
				Check_Target_Smaller (ref ply.phy.speed.y, target, limit);
			} else if (ply.phy.speed.y > limit) {
				float target = ply.phy.speed.y - acc;
				Check_Target_Bigger (ref ply.phy.speed.y, target, limit);
			}
		// Speed_Y(Target) -> Down_Ratio.
		} else if (mag.input.direction.vertical == mag.input.directions.down) {
			// Holding down allows a faster fall, down to fall_limit times down_Ratio.
			float limit = mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.down_Ratio;
			if (ply.phy.speed.y > limit) {
				float target = ply.phy.speed.y - (mag.character.speed.y.gravity * mag.character.state.standard.air._umberlla_Float.speed.y.down_Ratio).TiMe ();
				Check_Target_Bigger (ref ply.phy.speed.y, target, limit);
			}
		// Speed_Y -> Fall_Limit.
		} else {
			// With no vertical input, any faster fall is first snapped up to the float cap, so
			// releasing down slows the player at once; a slower speed is then pulled down toward
			// the cap.
			Umberlla_Float__Speed_Y_Fall_Limit ();
			float limit = mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio;
			if (ply.phy.speed.y > limit) {
				float target = ply.phy.speed.y - (mag.character.speed.y.gravity * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio).TiMe ();
				Check_Target_Bigger (ref ply.phy.speed.y, target, limit);
			}
		}
	}

	/*
	 *	@ Broom_Fly.
	 */
	public void Broom_Fly__Update () {
		// Order matters here. The start pose resolves first, then contact, tilt, input, float
		// bobbing, displacement, sprites and effects. The broom check runs last and drops the
		// player into a level jump when the handheld is no longer a broom.
		Broom_Fly__Start__Update ();
		Broom_Fly__Update__Physic ();
		Broom_Fly__Update__Angle ();
		Broom_Fly__Update__Input ();
		Broom_Fly__Update__Float ();
		Broom_Fly__Update__Speed_Add ();
		Broom_Fly__Update__Sprite ();
		Broom_Fly__Update__Effect ();

		Broom_Fly__Update__Check_Dressing ();
	}
	void Broom_Fly__Update__Physic () {
		// Speed_X/Y = 0f.
		if (!mag.character.state.term.standard.Broom_Fly__Float (ply.state)) {
			// Outside float states, touching a wall stops x speed and touching floor or ceiling
			// stops y speed.
			if (ply.phy.contact.right || ply.phy.contact.left) {
				Zero (ref ply.phy.speed.x);
			}
			if (ply.phy.contact.top || ply.phy.contact.bottom) {
				Zero (ref ply.phy.speed.y);
			}
		}
	}
	void Broom_Fly__Update__Angle () {
		// Speed_Y(Current) / Speed_Y(Max) = Angle.
		if (!mag.character.state.term.standard.Broom_Fly__Float (ply.state)) {
			// The tilt scale uses the largest reachable speed, standard times the standard and
			// turbo ratios. With max angle 30 and a maximum of 8, a speed.y of 4 tilts the body by
			// 15.
			float Speed_Y__Max = mag.character.speed.x.standard * mag.character.state.standard.air._broom_Fly.speed.max_Ratio.standard * mag.character.state.standard.air._broom_Fly.speed.max_Ratio.turbo;
			float Speed_Angle_Ratio = ply.phy.speed.y / Speed_Y__Max;
			AngleSet (ply.image.body_Middle_Root, mag.character.state.standard.air._broom_Fly.angle.max * Speed_Angle_Ratio);
		}
	}
	void Broom_Fly__Update__Input () {
		float acc_Ratio = 1f;
		float limit_Ratio = mag.character.state.standard.air._broom_Fly.speed.max_Ratio.standard;
		// Holding action is turbo: it multiplies both the acceleration and the speed limit by the
		// turbo ratio.
		if (mag.input.action.keep) {
			Set (ref acc_Ratio, acc_Ratio * mag.character.state.standard.air._broom_Fly.speed.max_Ratio.turbo);
			Set (ref limit_Ratio, limit_Ratio * mag.character.state.standard.air._broom_Fly.speed.max_Ratio.turbo);
		}
		if (mag.input.direction.horizontal != mag.input.directions._null) {
			Broom_Fly__Update__Input_Accelerate (ref ply.phy.speed.x, acc_Ratio, limit_Ratio, mag.input.direction.horizontal);
		} else {
			Broom_Fly__Update__Input__Decelerate (ref ply.phy.speed.x);
		}
		// The vertical speed from before input is kept so a newly entered float knows which way it
		// was moving.
		float speed_Y_Prev = ply.phy.speed.y;
		if (mag.input.direction.vertical != mag.input.directions._null) {
			Broom_Fly__Update__Input_Accelerate (ref ply.phy.speed.y, acc_Ratio, limit_Ratio, mag.input.direction.vertical);
		} else {
			Broom_Fly__Update__Input__Decelerate (ref ply.phy.speed.y);
		}
		Term__Broom_Fly__Float_Check (speed_Y_Prev);
	}
	/// <summary>
	/// Applies one axis of broom input. Both axes scale from the horizontal standard speed.
	/// </summary>
	void Broom_Fly__Update__Input_Accelerate (ref float Speed, float Accelerate_Ratio, float Limit_Ratio, int Input_Direction) {
		// Add_Ratio.
		float add_Ratio = Broom_Fly__Update__Input_Accelerate__Addition_Ratio (ref Speed, Input_Direction);

		// Add.
		float add = (mag.character.speed.x.standard * Accelerate_Ratio * add_Ratio).TiMe () * Input_Direction;
		// Acceleration is standard × ratios × TiMe in the input direction, with opposite_Ratio
		// applied when the input opposes the current motion.
		float target = Speed + add;
		float limit = mag.character.speed.x.standard * Limit_Ratio;
		float max = mag.character.speed.x.standard * mag.character.state.standard.air._broom_Fly.speed.max_Ratio.standard * mag.character.state.standard.air._broom_Fly.speed.max_Ratio.turbo;
		// The hard clamp is always the turbo maximum, so a speed above the current limit is not
		// cut off here.
		Check_Target_Inside (ref Speed, target, max.Opposite (), max);

		// Decelerate.
		if (Speed.Outside (limit.Opposite (), limit)) {
			// Above the current limit, for example after releasing turbo, speed decays toward the
			// limit instead of snapping. With standard 4, ratio 1.5 and turbo 2, the limit is 6
			// and the maximum 12, so a speed of 10 eases back to 6.
			int dir = Broom_Fly__Update__Input__Direction (Speed);
			float target_Limit = limit * dir;
			add = ((mag.character.speed.x.standard * mag.character.state.standard.air._broom_Fly.speed.decelerate_Ratio).TiMe ()).Opposite () * dir;
			target = Speed + add;
			Check_Target_Across (ref Speed, target, target_Limit);
		}
	}
		/// <summary>
		/// Returns opposite_Ratio when the input points against the current sign of Speed; at zero
		/// speed the ratio stays 1.
		/// </summary>
		float Broom_Fly__Update__Input_Accelerate__Addition_Ratio (ref float Speed, int Input_Direction) {
			float add_Ratio = 1f;
			if (Speed < 0f) {
				if (Input_Direction == right) {
					Set (ref add_Ratio, mag.character.state.standard.air._broom_Fly.speed.opposite_Ratio);
				}
			} else if (Speed > 0f) {
				if (Input_Direction == left) {
					Set (ref add_Ratio, mag.character.state.standard.air._broom_Fly.speed.opposite_Ratio);
				}
			}
			return add_Ratio;
		}
	void Broom_Fly__Update__Input__Decelerate (ref float Speed) {
		// Without input, speed decays toward zero on that axis, but not while floating, where the
		// bob drives vertical speed.
		if (!mag.character.state.term.standard.Broom_Fly__Float (ply.state) && Speed != 0f) {
			int dir = Broom_Fly__Update__Input__Direction (Speed);
			float add = ((mag.character.speed.x.standard * mag.character.state.standard.air._broom_Fly.speed.decelerate_Ratio).TiMe ()).Opposite () * dir;
			float target = Speed + add;
			Check_Target_Across (ref Speed, target, 0f);
		}
	}
	/// <summary>
	/// Zero speed counts as left.
	/// </summary>
	int Broom_Fly__Update__Input__Direction (float Speed) {
		if (Speed > 0f) {
			return right;
		}
		return left;
	}
	/// <summary>
	/// While floating, vertical speed bobs. It grows by the accelerate step in the float direction
	/// until it would reach the limit on that side, is pinned there, and the direction flips.
	/// </summary>
	void Broom_Fly__Update__Float () {
		if (mag.character.state.term.standard.Broom_Fly__Float (ply.state)) {
			float add = mag.character.state.standard.air._broom_Fly.speed._float.accelerate.TiMe () * ply.__state._broom_Fly._float.direction;
			float target = ply.phy.speed.y + add;
			float limit = mag.character.state.standard.air._broom_Fly.speed._float.limit * ply.__state._broom_Fly._float.direction;
			if (Term__Broom_Fly__Update__Float__Change_Direction (target, limit)) {
				Set (ref ply.phy.speed.y, limit);
				Set (ref ply.__state._broom_Fly._float.direction, ply.__state._broom_Fly._float.direction.Opposite ());
			} else {
				Set (ref ply.phy.speed.y, target);
			}
		}
	}
		bool Term__Broom_Fly__Update__Float__Change_Direction (float Target, float Limit) {
			if (ply.__state._broom_Fly._float.direction == up) {
				if (Target >= Limit) {
					return true;
				}
			} else {
				if (Target <= Limit) {
					return true;
				}
			}
			return false;
		}
	/// <summary>
	/// Displacement is assigned rather than added, and only for non-zero speeds, so a zero axis
	/// leaves its add value untouched.
	/// </summary>
	void Broom_Fly__Update__Speed_Add () {
		if (ply.phy.speed.x != 0f) {
			Set (ref ply.phy.speed.add.x, ply.phy.speed.x.TiMe ());
		}
		if (ply.phy.speed.y != 0f) {
			Set (ref ply.phy.speed.add.y, ply.phy.speed.y.TiMe ());
		}
	}
	/// <summary>
	/// Any input while floating returns the player to the move pose that matches the float pose.
	/// </summary>
	void Broom_Fly__Update__Sprite () {
		// Sprite.
		if (mag.input.direction.horizontal != mag.input.directions._null || mag.input.direction.vertical != mag.input.directions._null) {
			// Float.
			if (mag.character.state.term.standard.Broom_Fly__Float (ply.state)) {
				if (mag.character.state.term.standard.Broom_Fly__Float__Standard (ply.state)) {
					Broom_Fly_Move_Standard ();
				} else if (mag.character.state.term.standard.Broom_Fly__Float__Side (ply.state)) {
					Broom_Fly_Move_Side ();
				}
			}
		}

		// Direction.
		// ◯(Input)->→ ▲(Direction)->← ▲(Speed_X)->-
		if (mag.input.direction.horizontal != mag.input.directions._null) {
			if (mag.input.direction.horizontal == right) {
				if (ply.phy.direction == left) {
					// Pressing right while facing left switches to the standard pose once speed.x
					// is at or above minus change_Direction, and flips facing when speed.x reaches
					// zero. With change_Direction 2, a player drifting left at -5 changes pose at
					// -2 and turns at 0.
					if (ply.phy.speed.x >= mag.character.state.standard.air._broom_Fly.speed.change_Direction.Opposite ()) {
						if (!mag.character.state.term.standard.Broom_Fly__Move__Standard (ply.state)) {
							Broom_Fly_Move_Standard ();
						}
					}
					if (ply.phy.speed.x >= 0f) {
						ply.Direction (ply.phy.direction.Opposite ());
					}
				} else {
					// Pressing the facing direction switches to the side pose once speed passes
					// change_Direction.
					if (!mag.character.state.term.standard.Broom_Fly__Move__Side (ply.state)) {
						if (ply.phy.speed.x >= mag.character.state.standard.air._broom_Fly.speed.change_Direction) {
							Broom_Fly_Move_Side ();
						}
					}
				}
			// ◯(Input)->← ▲(Direction)->→ ▲(Speed_X)->-
			} else {
				if (ply.phy.direction == right) {
					if (ply.phy.speed.x <= mag.character.state.standard.air._broom_Fly.speed.change_Direction) {
						if (!mag.character.state.term.standard.Broom_Fly__Move__Standard (ply.state)) {
							Broom_Fly_Move_Standard ();
						}
					}
					if (ply.phy.speed.x <= 0f) {
						ply.Direction (ply.phy.direction.Opposite ());
					}
				} else {
					if (!mag.character.state.term.standard.Broom_Fly__Move__Side (ply.state)) {
						if (ply.phy.speed.x <= mag.character.state.standard.air._broom_Fly.speed.change_Direction.Opposite ()) {
							Broom_Fly_Move_Side ();
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Broom effects spawn on the interval timer only in move states, using the player's current
	/// handheld dressing.
	/// </summary>
	void Broom_Fly__Update__Effect () {
		if (mag.character.state.term.standard.Broom_Fly__Move (ply.state)) {
			if (Term_Timer (ref ply.__state._broom_Fly.effect.timer, mag.character.state.standard.air._broom_Fly.effect.interval, true)) {
				mag.character.state.standard.air.Broom_Fly_Effect (ply.image, ply.state, ply.dressing_Id [_Dressing._type.handheld]);
			}
		}
	}
	/// <summary>
	/// Floating starts only when there is no input and both speeds have decayed to exactly zero.
	/// </summary>
	void Term__Broom_Fly__Float_Check (float Speed_Y_Prev) {
		if (!mag.character.state.term.standard.Broom_Fly__Float (ply.state)
			&& mag.input.direction.horizontal == mag.input.directions._null
			&& mag.input.direction.vertical == mag.input.directions._null
			&& (ply.phy.speed.x == 0f && ply.phy.speed.y == 0f)
		) {
			// A player who was falling or still starts bobbing upward; one who was rising starts
			// downward.
			if (Speed_Y_Prev <= 0f) {
				Set (ref ply.__state._broom_Fly._float.direction, up);
			} else {
				Set (ref ply.__state._broom_Fly._float.direction, down);
			}
			// The float pose follows the move pose, and the tilt is cleared because floating skips
			// the angle update.
			if (mag.character.state.term.standard.Broom_Fly__Move__Standard (ply.state)) {
				Broom_Fly_Float_Standard ();
			} else if (mag.character.state.term.standard.Broom_Fly__Move__Side (ply.state)) {
				Broom_Fly_Float_Side ();
			}
			AngleZero (ply.image.body_Middle_Root);
		}
	}

	void Broom_Fly__Update__Check_Dressing () {
		if (!mag.dressing.handheld.term.Broom (ply.dressing_Id [_Dressing._type.handheld])) {
			Jump (ply.__state._jump.from.level, true);
		}
	}

	/// <summary>
	/// Sets the handheld to its start angle, runs the start pose for the handheld-angle time,
	/// resets the effect timer and plays the sit sound.
	/// </summary>
	public void Broom_Fly__Start () {
		state._Set (mag.character.state._id.broom_Fly.start, 0, mag.character.state.standard.air._broom_Fly.start.handheld_Angle.time);
		AngleSet (ply.image.handheld_Angle, mag.character.state.standard.air._broom_Fly.start.handheld_Angle.start);
		Zero (ref ply.__state._broom_Fly.effect.timer);

		// Sound.
		ply.sound.Play_Send (_Sound._id.se.sit);
	}
	void Broom_Fly__Start__Update () {
		if (mag.character.state.term.standard.Broom_Fly__Start (ply.state)) {
			// When the start timer expires, the broom enters standard movement; until then the
			// handheld angle follows the start curve.
			if (Term_Timer (ref ply._sprite.timer, ply._sprite.time, true)) {
				Broom_Fly_Move_Standard ();
			} else {
				AngleSet (ply.image.handheld_Angle, mag.character.state.standard.air._broom_Fly.start.handheld_Angle.anim.Evaluate (ply._sprite.timer));
			}
		}
	}

	/// <summary>
	/// These setters only change the state id; speeds and timers carry over from the previous broom
	/// state.
	/// </summary>
	public void Broom_Fly_Move_Standard () {
		state._Set (mag.character.state._id.broom_Fly.move.standard);
	}
	public void Broom_Fly_Move_Side () {
		state._Set (mag.character.state._id.broom_Fly.move.side);
	}
	public void Broom_Fly_Float_Standard () {
		state._Set (mag.character.state._id.broom_Fly._float.standard);
	}
	public void Broom_Fly_Float_Side () {
		state._Set (mag.character.state._id.broom_Fly._float.side);
	}
}
