/*
 * Runs the player's ground states: running with its carry, throw-charge and bubble-blowing
 * variants, dashing with slash and gun-shoot overlays, sliding out of a dash, braking, and sliding
 * on slopes. Each state has an entry method that sets the state id through `state` and prepares
 * speed, sprite and effect timers, plus an __Update method meant to be called every frame while
 * that state is active. All methods read and write the player's shared fields on ply (phy,
 * __state, _sprite, _effects), while mag supplies tuning values and the tile, physics, effect and
 * sound services. Update methods change state by calling other entry methods or the Idle methods
 * on _static, so an entry method must run before its update reads the step and timer fields that
 * entry prepared.
 */
using UnityEngine;

/// <summary>
/// Only holds references to the static and dynamic halves of the ground state and adds no
/// behaviour.
/// </summary>
public class Player__State__Standard__Ground : MyBehaviour {
	#region Instance
	public Player__State__Standard__Ground__Static      _static;
	public Player__State__Standard__Ground__Dynamic     dynamic;
	#endregion

	public Player__State__Standard__Ground (){}
}

/// <summary>
/// Carries the per-state entry and per-frame logic; it keeps no fields of its own apart from the
/// references below.
/// </summary>
public class Player__State__Standard__Ground__Dynamic : MyBehaviour {
	#region Manager
	/// <summary>
	/// None of these references is assigned in this class, so they must be wired up before any
	/// method here runs.
	/// </summary>
	public Manager                          mag;
	public Player__Manager                  ply;
	public Player__State                    state;
	public Player__Sprite                   sprite;
	public Player__State__Common            common;
	public Player__State__Standard          standard;

	/// <summary>
	/// Supplies Idle and Idle__Carry, which the brake updates switch to once the player has
	/// stopped.
	/// </summary>
	public Player__State__Standard__Ground__Static      _static;
	#endregion

	public Player__State__Standard__Ground__Dynamic (){ }

	/// <summary>
	/// Sets the run step to one and the run timer to zero before the first footstep plays, so the
	/// periodic footstep calls in Run__Update_ and Dash__Update count from a fresh cycle. The flag
	/// is passed through unchanged; Dash and Dash__Carry pass true.
	/// </summary>
	public void Footstep_Start(bool Is_Check_Contact_Bottom = false){
		One(ref ply.__state._run.step);
		Zero(ref ply.__state._run.timer);

		mag.character.state.standard.ground.Run__Sound__Footstep__Play(ply.phy, ply.dressing_Id, ply.state, ply.__state._run.step, Is_Check_Contact_Bottom);
	}

	// Standard: Run
	public void Run_(int State){
		state.Set__Direction__Speed_Zero(State, mag.character.state.standard.ground._run.sprite.step, time_Interval_Action);
		Footstep_Start();
		Run__Guide();
	}
	/// <summary>
	/// Movement goes into speed.add.x and is not stored in speed.x. Each frame adds the standard x
	/// speed passed through TiMe, times the facing direction, and the footstep call then advances
	/// the run step and timer by ref.
	/// </summary>
	void Run__Update_(){
		ply.phy.speed.add.x += mag.character.speed.x.standard.TiMe() * ply.phy.direction;

		mag.character.state.standard.ground.Run__Sound__Footstep(ply.phy, ply.dressing_Id, ply.state, ref ply.__state._run.step, ref ply.__state._run.timer, mag.character.state.standard.ground._run.sound.footstep.time);
	}

	// Run: Standard
	public void Run__Standard(){
		Run_(mag.character.state._id.run.standard);
	}
	public void Run__Standard__Update(){
		Run__Update_();

		// Runs after Run__Update_, so the sprite advances in the same frame as the movement.
		mag.character.state.standard.ground.Run__Sprite__Run(ref ply.image, ref ply._sprite.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id);
	}

	// Run: Carry
	public void Run__Carry(){
		Run_(mag.character.state._id.run.carry);
	}
	public void Run__Carry__Update(){
		Run__Update_();

		mag.character.state.standard.ground.Run_Carry_Sprite_Run(ref ply.image, ply.objects.kind_Id, ply.objects.object_Id, ref ply._sprite.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id);
	}

	// Run: Throw_Charge
	public void Run__Throw_Charge(){
		Run_(mag.character.state._id.run.throw_Charge);

		// Places the carried object using the sprite step that Run_ has just set.
		mag.character.state.standard.ground.Run_Throw_Charge_Objects_Position(ply.objects.kind_Id, ply.objects.object_Id, ply._sprite.step);
	}
	public void Run__Throw_Charge__Update(){
		Run__Update_();

		mag.character.state.standard.ground.Run_Throw_Charge_Sprite_Run(ref ply.image, ply.objects.kind_Id, ply.objects.object_Id, ref ply._sprite.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id);
		// Advances the throw charge after the sprite step has moved for this frame.
		standard.action.objects.Throw__Charge__Run();
	}

	// Run: Blow_Bubble: Action
	void Run__Blow_Bubble(int State, bool Is_Continue_Run = false){
		state._Set(State, 0, 0);

		if (!Is_Continue_Run){
			Set(ref ply.__state.step, ply._sprite.step);
			Footstep_Start();		
		}
	}
	public void Run__Blow_Bubble__Action(bool Is_Continue_Run = false, bool Is_Continue_Blow_Bubble = false){
		Run__Blow_Bubble(mag.character.state._id.run.blow_Bubble.action, Is_Continue_Run);

		// Speed is cleared after the state is set, and per-frame movement then comes from
		// Run__Update_.
		ply.Speed_Zero();
		common.Blow_Bubble__Check_Is_Continue(Is_Continue_Blow_Bubble);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, ply.__state._blow_Bubble.step);
	}
	public void Run__Blow_Bubble__Action__Update(){
		Run__Update_();

		// Passes __state.step to the sprite run, not _sprite.step; this matches the copy made in
		// Run__Blow_Bubble.
		mag.character.state.standard.ground.Run_Blow_Bubble_Sprite_Run(ref ply.image, ref ply.__state.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id);
		common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.stand);

		// When the bubble state timer reaches the action time, switches to the end phase with
		// Is_Continue_Run true, keeping the step and the footsteps going.
		if (Term_Timer(ref ply.__state._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action, true)){
			Run__Blow_Bubble__End(true);
		}
	}

	// Run: Blow_Bubble: End
	public void Run__Blow_Bubble__End(bool Is_Continue_Run = false){
		Run__Blow_Bubble(mag.character.state._id.run.blow_Bubble.end, Is_Continue_Run);

		// The end phase draws the handheld with a fixed step of 1 instead of the blow-bubble step
		// used in the action phase.
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, 1);
	}
	public void Run__Blow_Bubble__End__Update(){
		Run__Update_();

		mag.character.state.standard.ground.Run_Blow_Bubble_Sprite_Run(ref ply.image, ref ply.__state.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id);
	}

	// Guide
	void Run__Guide(){
		if (mag.tutorial.active){
			if (ply.phy.direction == right){
				mag.tutorial.Input__Control__Move__Right();
			} else {
				mag.tutorial.Input__Control__Move__Left();
			}
		}
	}

	// Dash = Run: Fast
	void Dash__Fall__False(){
		False(ref ply.__state._dash.fall);
		Zero(ref ply.phy.speed.y);
	}

	/// <summary>
	/// Also drives Dash__Slash__Update and both gun-shoot updates. Movement runs first, then the
	/// sprite, effects and footstep sound read the contact and fall fields it has just updated.
	/// </summary>
	public void Dash__Update(){
		// Movement
		Dash__Update__Movement();

		// Sprite
		mag.character.state.standard.ground.Dash_Sprite_Run(ref ply.image, ref ply._sprite.step, ref ply._sprite.timer, ply.state, ply.__state.step, ply.dressing_Id, ply._sprite.depth_Id);

		// Effects
		Dash__Update__Effect();

		// Sound
		mag.character.state.standard.ground.Run__Sound__Footstep(ply.phy, ply.dressing_Id, ply.state, ref ply.__state._run.step, ref ply.__state._run.timer, mag.character.state.standard.ground._dash.sound.footstep.time, true);
	}
	/// <summary>
	/// speed.x is overwritten every frame with standard speed times dash ratio times direction, so
	/// the dash has no acceleration. For example, standard 4, ratio 1.5 and direction -1 give -6.
	/// The branches below are in priority order: jump input, then slope-top launch, then airborne,
	/// then grounded.
	/// </summary>
	void Dash__Update__Movement(){
		Set(ref ply.phy.speed.x, mag.character.speed.x.standard * mag.character.state.standard.ground._dash.speed.x.ratio * ply.phy.direction);
		ply.phy.speed.add.x += ply.phy.speed.x.TiMe();

		// Jump input wins over the other branches. The jump sound plays only when the player is on
		// the ground, so a jump pressed while already falling during a dash is silent.
		if (ply.input.standard.air.Term_Input_Jump()){
			// Fall
			True(ref ply.__state._dash.fall);

			// Speed
			Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.jump);
			ply.phy.speed.add.y += ply.phy.speed.y.TiMe();

			// Sound
			if (ply.phy.contact.bottom){
				mag.sound.Play(_Sound._id.se.jump);
			}

			// Guide
			standard.air.Jump__Guide(ply.__state._jump.from.jump);

		} else if (ply.phy.slope.up_End){
			// Fall
			True(ref ply.__state._dash.fall);

			// Speed
			Set(ref ply.phy.speed.y, mag.character.state.standard.ground._dash.speed.y.slope_Up_End);
			ply.phy.speed.add.y += ply.phy.speed.y.TiMe();

		} else if (!ply.phy.contact.bottom){
			// Fall
			if (!ply.__state._dash.fall){
				// Fall: Start: Tile: No_collider
				int tile_Y = (int)ply.phy.position.tile.y - 1;
				if (mag.tile.Inside__World__Y(tile_Y)){
					int tile_X_Loop = mag.tile.X__Loop((int)ply.phy.position.tile.x + ply.phy.direction);
					if (!mag.tile.colliders[tile_X_Loop, tile_Y][mag.tile._collider.border.top.enable]){
						True(ref ply.__state._dash.fall);
					}
				}
				// Fall: Start: Contact
				if (ply.phy.position.world_Prev.x == ply.phy.position.world.x){
					True(ref ply.__state._dash.fall);
				}
			}
			// Once falling, gravity is applied to speed.y every frame and added to the movement.
			if (ply.__state._dash.fall){
				standard.air.Air__Transform__Gravity();
				ply.phy.speed.add.y += ply.phy.speed.y.TiMe();
			}
		} else {
			Dash__Fall__False();
		}
	}
	void Dash__Update__Effect(){
		// Ground
		Dash__Update__Effect__Ground();

		// Liquid
		Dash__Update__Effect__Liquid();

		// Speed_Line
		Dash__Update__Effect__Speed_Line();
	}
	void Dash__Update__Effect__Ground(){
		// Uses effect timer slot 0, which Dash and Dash__Carry set up with the dash ground
		// interval.
		if (mag.character.state.standard.ground.Term_Dash_Effect_Ground(ply.phy) && mag.character.effect.Term__State__Timer(ref ply._effects, 0)){
			mag.effect._Set(mag.effect._id.brake_Smoke, ply.phy.position.world, ply.phy.direction);
		}
	}
	void Dash__Update__Effect__Liquid(){
		int liquid_Id = 0;
		// Term__Tile__Liquid fills liquid_Id, which picks the ripple type. This effect uses timer
		// slot 1, which Dash sets to the fly effect interval.
		Vector2 position = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.ground._dash.effect.liquid.position_Offset, 1, 1);
		if (mag.tile.Term__Tile__Liquid(ref liquid_Id, position)
		 && mag.character.state.standard.ground.Term_Dash_Effect_Direction(ply.phy)
		 && mag.character.effect.Term__State__Timer(ref ply._effects, 1)){
			mag.effect.Set__Type(mag.effect._id.liquid.ripple, position, liquid_Id, 0);
		}
	}
	void Dash__Update__Effect__Speed_Line(){
		// The speed line appears only when the player is not pressed against a wall in the facing
		// direction and the movement effect manager allows a new instance.
		if (Term__Dash__Update__Effect__Speed_Line() && mag.effect._movement.Term__Speed_Line__Instantiate()){
			// Points the line opposite to the facing direction.
			mag.effect.Set__Type(mag.effect._id.speed_Line.horizontal, Vector2.zero, mag.effect._movement._speed_Line.type.horizontal.dash, ply.phy.direction.Opposite());
		}
	}
	/// <summary>
	/// Returns false only when there is contact on the side the player faces. Any direction other
	/// than right checks the left contact.
	/// </summary>
	bool Term__Dash__Update__Effect__Speed_Line(){
		if (ply.phy.direction == right){
			if (ply.phy.contact.right){
				return false;
			}
		} else if (ply.phy.contact.left){
			return false;
		}
		return true;
	}

	// State
	public void Dash(bool Keep = false){
		int sprite_Step  = ply._sprite.step;
		float sprite_Timer = ply._sprite.timer;

		state._Set(mag.character.state._id.dash.standard, mag.character.state.standard.ground._dash.step, time_Interval_Action);
		ply.Direction(ply.phy.direction);
		ply.Speed_Zero();

		// Two effect slots are needed: slot 0 for ground smoke and slot 1 for liquid ripples. The
		// indexes must match those used in the Dash__Update__Effect methods.
		mag.character.effect.State__New(ref ply._effects, 2);
		mag.character.effect.State__Time__Set(ref ply._effects, mag.character.state.standard.ground._dash.effect.ground.interval, 0);
		mag.character.effect.State__Time__Set(ref ply._effects, mag.character.state.standard.air._fly.effect.interval, 1);

		mag.effect._movement.Speed_Line__Instantiate__Start();

		// A fresh dash takes its fall flag from the current ground contact and plays footstep and
		// fly sounds. With Keep true, the fall flag and sounds are left as they were, and only the
		// saved sprite frame is redrawn.
		if (!Keep){
			if (ply.phy.contact.bottom){
				False(ref ply.__state._dash.fall);
			} else {
				True(ref ply.__state._dash.fall);
			}

			Footstep_Start(true);
			mag.sound.Fly();
		} else {
			Set(ref ply._sprite.step, sprite_Step);
			Set(ref ply._sprite.timer, sprite_Timer);

			mag.character.state.standard.ground.Dash_Refresh(ref ply.image, ply._sprite.step, ply.state, ply.__state.step, ply.dressing_Id, ply._sprite.depth_Id);
		}
	}
	/// <summary>
	/// Unlike Dash, this has no keep path and also clears speed.y. The carried object is moved to
	/// the dash-carry position in the middle-front depth.
	/// </summary>
	public void Dash__Carry(){
		state.Set__Direction__Speed_Zero(mag.character.state._id.dash.carry, mag.character.state.standard.ground._dash.step, time_Interval_Action);

		// Image
		sprite.Objects_Position_Depth(mag.character.part.objects.position.dash_Carry, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Middle_Fronts);

		if (ply.phy.contact.bottom){
			False(ref ply.__state._dash.fall);
		} else {
			True(ref ply.__state._dash.fall);
		}
		Zero(ref ply.phy.speed.y);

		// Effect
		mag.character.effect.State__New(ref ply._effects, 2);
		mag.character.effect.State__Time__Set(ref ply._effects, mag.character.state.standard.ground._dash.effect.ground.interval, 0);
		mag.character.effect.State__Time__Set(ref ply._effects, mag.character.state.standard.air._fly.effect.interval, 1);
		mag.effect._movement.Speed_Line__Instantiate__Start();

		Footstep_Start(true);
		mag.sound.Fly();
	}

	// Dash: Slash_
	public void Dash__Slash(){
		int sprite_Step  = ply._sprite.step;
		float sprite_Timer = ply._sprite.timer;

		state._Set(mag.character.state._id.dash.slash, mag.character.state.standard.ground._dash.step, time_Interval_Action);

		Set(ref ply._sprite.step, sprite_Step);
		Set(ref ply._sprite.timer, sprite_Timer);
		mag.character.state.standard.ground.Dash_Refresh(ref ply.image, ply._sprite.step, ply.state, ply.__state.step, ply.dressing_Id, ply._sprite.depth_Id);

		Zero(ref ply.__state._slash.timer);

		False(ref ply.__state._slash.combo);

		mag.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(ply.dressing_Id[_Dressing._type.handheld]));
	}
	/// <summary>
	/// _timer holds the value from before Term_Timer updates it, so the interaction at mid-swing
	/// fires exactly once, on the frame where the old value is below half and the new one has
	/// reached it. For example, with half at 0.2, a step from 0.18 to 0.21 fires; a later step from
	/// 0.21 to 0.25 does not.
	/// </summary>
	public void Dash__Slash__Update(){
		Dash__Update();

		var               _timer = ply.__state._slash.timer;
		// When the swing time has passed, a pending combo starts another slash; otherwise
		// Dash(true) resumes the dash with its animation kept.
		if (Term_Timer(ref ply.__state._slash.timer, mag.character.state.standard.ground._dash.slash.time, true)){
			if (!ply.__state._slash.combo){
				// End: Ready
				Dash(true);
			} else {
				// Combo: Start
				Dash__Slash();
			}
		} else {
			// Reaction
			var half = mag.character.state.standard.ground._dash.slash.time.Half();
			if (_timer <  half
			 && ply.__state._slash.timer >= half){
				standard.action.handheld.Slash__Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
			}

			// The right arm angle is sampled from the slash animation at the current slash timer.
			sprite.Arm_Right_Root_Angle (mag.character.state.standard.ground._dash.slash.arm_Angle_Anim.Evaluate(ply.__state._slash.timer));
		}
	}

	// Dash: Gun_Shoot_
	public void Dash__Gun_Shoot__Shoot(){
		int sprite_Step  = ply._sprite.step;
		float sprite_Timer = ply._sprite.timer;

		state._Set(mag.character.state._id.dash.gun_Shoot.shoot, mag.character.state.standard.ground._dash.step, time_Interval_Action);
		Set(ref ply._sprite.step, sprite_Step);
		Set(ref ply._sprite.timer, sprite_Timer);

		var effect_Position_X_Offset = 0f;		
		if (Term__Dash__Gun_Shoot__Effect__Position_X_Offset()){
			Set(ref effect_Position_X_Offset, (mag.character.speed.x.standard * mag.character.state.standard.ground._dash.speed.x.ratio * ply.phy.direction).TiMe());
		}

		common.Gun_Shoot__Shoot (effect_Position_X_Offset);
			
		// Sprite
		mag.character.state.standard.ground.Dash_Refresh(ref ply.image, ply._sprite.step, ply.state, ply.__state.step, ply.dressing_Id, ply._sprite.depth_Id);
	}
	/// <summary>
	/// Unlike the speed-line check, a direction that is neither right nor left returns false here.
	/// </summary>
	bool Term__Dash__Gun_Shoot__Effect__Position_X_Offset(){
		if (ply.phy.direction == right){
			if (!ply.phy.contact.right){
				return true;
			}
		} else if (ply.phy.direction == left && !ply.phy.contact.left){
			return true;
		}
		return false;
	}
	/// <summary>
	/// In the start step, the image is refreshed whenever Term_Timer_Step reports a step change. In
	/// the end step, once the shoot time has passed, a queued combo fires again; otherwise the
	/// state goes to the gun-shoot end.
	/// </summary>
	public void Dash__Gun_Shoot__Shoot__Update(){
		Dash__Update();

		if (ply.__state._gun_Shoot.step == mag.character.state.standard.action._action.step.start){
			// Start
			if (Term_Timer_Step(ref ply.__state._gun_Shoot.step, ref ply.__state._gun_Shoot.timer, time_Interval_Action, true)){
				mag.character.state.standard.ground.Dash_Refresh(ref ply.image, ply._sprite.step, ply.state, ply.__state.step, ply.dressing_Id, ply._sprite.depth_Id);
			}
		} else if (ply.__state._gun_Shoot.step == mag.character.state.standard.action._action.step.end
		        && Term_Timer(ref ply.__state._gun_Shoot.timer, mag.character.state.standard.action._gun_Shoot._time.shoot, true)){
			// End
			if (ply.__state._gun_Shoot.combo){
				Dash__Gun_Shoot__Shoot();
			} else {
				Dash__Gun_Shoot__End();
			}
		}
	}
	/// <summary>
	/// Keeps the running dash frame so that only the state id changes.
	/// </summary>
	void Dash__Gun_Shoot__End(){
		int sprite_Step  = ply._sprite.step;
		float sprite_Timer = ply._sprite.timer;

		state._Set(mag.character.state._id.dash.gun_Shoot.end, mag.character.state.standard.ground._dash.step, time_Interval_Action);

		Set(ref ply._sprite.step, sprite_Step);
		Set(ref ply._sprite.timer, sprite_Timer);
		mag.character.state.standard.ground.Dash_Refresh(ref ply.image, ply._sprite.step, ply.state, ply.__state.step, ply.dressing_Id, ply._sprite.depth_Id);
	}
	public void Dash__Gun_Shoot__End__Update(){
		Dash__Update();

		// Returns to the dash with its animation kept once the shared end check reports true.
		if (common.Term__Timer__Input_Action_Keep_False(ref ply.__state._gun_Shoot.timer, mag.character.state.standard.action._gun_Shoot._time.end)){
			Dash(true);
		}
	}

	// Slide From Dash
	void Dash_Slide__Start(int State, int Collider, int X, int Y){
		int sprite_Step  = ply._sprite.step;
		float sprite_Timer = ply._sprite.timer;

		state.Set__Speed_Zero(State, mag.character.state.standard.ground._dash.step, time_Interval_Action);

		Set(ref ply._sprite.step, sprite_Step);
		Set(ref ply._sprite.timer, sprite_Timer);
		mag.character.state.standard.ground.Dash_Refresh(ref ply.image, ply._sprite.step, ply.state, ply.__state.step, ply.dressing_Id, ply._sprite.depth_Id);

		Set(ref ply.phy.speed.x, mag.character.speed.x.standard * mag.character.state.standard.ground._dash.speed.x.ratio);

		// Collider Size
		ply.physics.slide.Collider__Start(Collider, X, Y);

		// Effect
		mag.character.effect.State__New(ref ply._effects, 1);
		mag.character.effect.State__Time__Set(ref ply._effects, mag.character.state.standard.ground._dash.effect.ground.interval, 0);

		Footstep_Start();
	}
	/// <summary>
	/// Has no movement code of its own. Unlike Dash__Update, the footstep call here does not pass
	/// the extra true flag.
	/// </summary>
	public void Dash_Slide__Update(){
		// Sprite
		mag.character.state.standard.ground.Dash_Sprite_Run(ref ply.image, ref ply._sprite.step, ref ply._sprite.timer, ply.state, ply.__state.step, ply.dressing_Id, ply._sprite.depth_Id);

		// Effect
		Dash_Slide__Update__Effect();

		// Sound
		mag.character.state.standard.ground.Run__Sound__Footstep(ply.phy, ply.dressing_Id, ply.state, ref ply.__state._run.step, ref ply.__state._run.timer, mag.character.state.standard.ground._dash.sound.footstep.time);
	}
	/// <summary>
	/// Smoke is emitted only when the middle-upper part of the player is not in liquid and effect
	/// slot 0 reports its interval has passed.
	/// </summary>
	void Dash_Slide__Update__Effect(){
		// Brake: Smoke
		if (!mag.physics.Term__Liquid__Contact__Middle_Upper(ply.phy)
		 && mag.character.effect.Term__State__Timer(ref ply._effects, 0)){
			mag.effect._Set(mag.effect._id.brake_Smoke, ply.phy.position.world, ply.phy.direction);
		}
	}

	// Slide From Dash_Slide: Jump
	public void Dash_Slide__End__Jump(int Jump_State){
		// End
		ply.physics.slide.End__Input();

		// Jump
		if (mag.character.state.term.standard.Dash_Slide__Standard(ply.state)){
			state.standard.air.Jump(Jump_State, true);
		} else {
			state.standard.air.Jump__Carry(Jump_State, true);
		}
	}

	// Slide From Dash_Slide: Throw
	public void Dash_Slide__End__Throw(){
		// End
		ply.physics.slide.End__Input();

		// Throw
		state.standard.action.objects.Throw__Charge(false);
	}

	// From Dash
	public void Dash_Slide(int Collider, int X, int Y){
		Dash_Slide__Start(mag.character.state._id.dash_Slide.standard, Collider, X, Y);
	}
	// From Dash_Carry
	public void Dash_Slide__Carry(int Collider, int X, int Y){
		Dash_Slide__Start(mag.character.state._id.dash_Slide.carry, Collider, X, Y);

		// Image
		sprite.Objects_Position_Depth(mag.character.part.objects.position.dash_Carry, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Middle_Fronts);
	}

	// Brake
	void Brake__Update(){
		Brake__Update__Movement();
		Brake__Update__Effect();
	}
	/// <summary>
	/// Adds this frame's speed first, then lowers the magnitude by the dash speed times the
	/// decelerate ratio passed through TiMe. For example, with speed.x -5 and a reduction of 2, the
	/// magnitude becomes 3 and speed.x becomes 3 times the direction. At zero or below, speed.x is
	/// zeroed and step moves from 0 to 1, the stop-delay phase.
	/// </summary>
	void Brake__Update__Movement(){
		ply.phy.speed.add.x += ply.phy.speed.x.TiMe();

		var _speed_Decelerate_X = Mathf.Abs (ply.phy.speed.x) - mag.character.speed.x.standard * mag.character.state.standard.ground._dash.speed.x.ratio * mag.character.state.standard.ground._brake.decelerate_Ratio.TiMe();
		if (_speed_Decelerate_X <= 0){
			Zero(ref ply.phy.speed.x);
			ply.__state.step ++;
		} else {
			Set(ref ply.phy.speed.x, _speed_Decelerate_X * ply.phy.direction);
		}
	}
	/// <summary>
	/// Smoke appears only at or above the speed limit, subject to timer slot 0. On an up-slope the
	/// x offset grows by the collider width times the slope ratio.
	/// </summary>
	void Brake__Update__Effect(){
		if (Mathf.Abs (ply.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit
		 && mag.character.effect.Term__State__Timer(ref ply._effects, 0)){
			Vector2 effect_Position_Offset = Vector2.zero;
			if (mag.physics.Term_Contact_Slope_Up(ply.phy)){
				Set(ref effect_Position_Offset, new Vector2(mag.character.state.standard.ground._brake.effect.position_Offset.x + ply.phy.collider._size.width * mag.character.state.standard.ground._brake.effect.slope_Position_X_Ratio, mag.character.state.standard.ground._brake.effect.position_Offset.y));
			} else {
				Set(ref effect_Position_Offset, mag.character.state.standard.ground._brake.effect.position_Offset);
			}
				
			Vector2 _position = mag.physics.Position_Offset(ply.phy, effect_Position_Offset, 1, 1);			
			mag.effect._Set(mag.effect._id.brake_Smoke, _position, ply.phy.direction);
		}
	}

	// Standard: Carry_Slash_
	void Brake__Standard__Carry__Slash_(int State, float Speed_X_Ratio){
		// State
		state._Set(State);

		Set(ref ply.phy.speed.x, mag.character.speed.x.standard * Speed_X_Ratio * ply.phy.direction);
		Zero(ref ply.__state.step);
		Zero(ref ply.__state.timer);

		// Effect
		mag.character.effect.State__New__and__Time(ref ply._effects, mag.character.state.standard.ground._brake.effect.time_Interval);
	}
	void Brake__Standard__Carry_(int State){
		Brake__Standard__Carry__Slash_(State, mag.character.state.standard.ground._dash.speed.x.ratio);

		mag.sound.Brake();
	}
	/// <summary>
	/// Step 0 decelerates. The method returns true only in step 1, once the stop-delay timer has
	/// run out.
	/// </summary>
	bool Term__Brake__Standard__Carry__Update(){
		if (ply.__state.step == 0){											// Decelerate
			Brake__Update();
		} else if (ply.__state.step == 1
		        && Term_Timer(ref ply.__state.timer, mag.character.state.standard.ground._brake.time_Stop_Delay, true)){	// End
			return true;
		}
		return false;
	}

	// Standard
	public void Brake__Standard(){
		Brake__Standard__Carry_(mag.character.state._id.brake.standard);
	}
	/// <summary>
	/// Calling code keeps calling this until it switches the state to Idle.
	/// </summary>
	public void Brake__Standard__Update(){
		if (Term__Brake__Standard__Carry__Update()){
			_static.Idle();
		}
	}
	// Carry
	public void Brake__Carry(){
		Brake__Standard__Carry_(mag.character.state._id.brake.carry);

		// Position
		sprite.Objects_Position_Depth(mag.character.part.objects.position.brake_Carry, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Backs);
	}
	public void Brake__Carry__Update(){
		if (Term__Brake__Standard__Carry__Update()){
			_static.Idle__Carry();
		}
	}
	// Slash
	public void Brake__Slash(){
		Brake__Standard__Carry__Slash_(mag.character.state._id.brake.slash, mag.character.state.standard.ground._brake.slash.speed_Ratio);

		// Slash
		Zero(ref ply.__state._slash.timer);
		standard.action.handheld.Slash__Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);

		mag.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(ply.dressing_Id[_Dressing._type.handheld]));
	}
	public void Brake__Slash__Update(){
		if (ply.__state.step == 0){
			// Decelerate
			Brake__Update();

			// Combat
			if (Term_Timer(ref ply.__state._slash.timer, mag.character.state.standard.ground._brake.slash.interact_Time_Interval, true)){
				standard.action.handheld.Slash__Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
			}	
		} else if (ply.__state.step == 1
		        && common.Term__Timer__Input_Action_Keep_False(ref ply.__state.timer, mag.character.state.standard.ground._brake.time_Stop_Delay)){
			_static.Idle();
		}
	}
	// Gun: Shoot_
	public void Brake__Gun_Shoot(){
		state._Set(mag.character.state._id.brake.gun_Shoot);

		common.Gun_Shoot__Shoot (0);
	}
	public void Brake__Gun_Shoot__Update(){
		if (ply.__state.step == 0){
			Brake__Update();

			// When the shoot ends with a combo queued, it shoots again while still decelerating.
			if (common.Term__Gun_Shoot__Shoot__Update__End(_Image.state.brake.gun_Shoot.end)){
				if (ply.__state._gun_Shoot.combo){
					Brake__Gun_Shoot();
				}
			}
		} else if (ply.__state.step == 1
		        && common.Term__Timer__Input_Action_Keep_False(ref ply.__state.timer, mag.character.state.standard.ground._brake.time_Stop_Delay)){
			_static.Idle();
		}
	}

	// Slide
	public void Slide(bool Is_Speed_Reset = true){
		// State
		state.Set__Direction(mag.character.state._id.slide);

		// Speed
		var slide_Direction = 0;
		if (mag.physics.Term_Contact_Slope_Left(ply.phy)){
			Set(ref slide_Direction, left);
		}
		if (mag.physics.Term_Contact_Slope_Right(ply.phy)){
			Set(ref slide_Direction, right);
		}
		
		if (Is_Speed_Reset){
			Set(ref ply.phy.speed.x, mag.character.state.standard.ground._slide.speed.x.start * slide_Direction);
			Zero(ref ply.phy.speed.y);
		}

		// Effect
		mag.character.effect.State__New__and__Time(ref ply._effects, mag.character.state.standard.ground._brake.effect.time_Interval);
		mag.sound.Brake();
	}
	public void Slide__Update(){
		Slide__Update__Movement();
		Slide__Update__Effect();
	}
	/// <summary>
	/// On a smooth slope, speed.x is pushed downhill toward plus or minus max. The push is
	/// multiplied by accelerate_Rate while the player is still moving the other way. For example,
	/// on a right slope with speed.x -2, accelerate 1 and rate 2, the push is 2 passed through TiMe
	/// and is bounded by max.
	/// </summary>
	void Slide__Update__Movement(){
		// Move: Normal: Speed_X = Max
		if (mag.physics.Term_Contact_Slope_Smooth(ply.phy)){
			// Slope: Left
			if (mag.physics.Term_Contact_Slope_Left(ply.phy)){
				if (ply.phy.speed.x > mag.character.state.standard.ground._slide.speed.x.max.Opposite()){
					var accelerate = mag.character.state.standard.ground._slide.speed.x.accelerate;	// Is_Slope_Up
					if (ply.phy.speed.x < 0){														// Is_Direction_Opposite
						accelerate *= mag.character.state.standard.ground._slide.speed.x.accelerate_Rate;
					}

					float   _target = ply.phy.speed.x - accelerate.TiMe ();
					var max = mag.character.state.standard.ground._slide.speed.x.max.Opposite();
					Check_Target_Bigger(ref ply.phy.speed.x, _target, max);
				}
			// Slope: Right
			} else if (mag.physics.Term_Contact_Slope_Right(ply.phy)){
				if (ply.phy.speed.x < mag.character.state.standard.ground._slide.speed.x.max){
					var accelerate = mag.character.state.standard.ground._slide.speed.x.accelerate;	// Is_Slope_Up
					if (ply.phy.speed.x > 0){														// Is_Direction_Opposite
						accelerate *= mag.character.state.standard.ground._slide.speed.x.accelerate_Rate;
					}

					float   _target = ply.phy.speed.x + accelerate.TiMe ();
					var max = mag.character.state.standard.ground._slide.speed.x.max;
					Check_Target_Smaller(ref ply.phy.speed.x, _target, max);
				}
			}

			// Downhill or Uphill
			if (ply.prev.position.physics.y < ply.phy.position.world.y){
				Set(ref ply.phy.speed.y, Mathf.Abs(ply.phy.speed.x) * mag.character.state.standard.ground._slide.speed.x_To_Y_Rate);
			} else {
				Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.fall);
			}
			
		// Decelerate
		} else {
			// Speed_X: Decelerate: acceleration
			float decelerate = 0;
			if (ply.phy.contact.bottom){
				Set(ref decelerate, mag.character.state.standard.ground._slide.speed.x.decelerate);
			} else {
				Set(ref decelerate, mag.character.state.standard.ground._slide.speed.x.decelerate * mag.character.state.standard.ground._slide.speed.x.decelerate_Rate_Air);
			}

			// Contact_Horizontal = Speed_X: Zero
			if (mag.physics.Term_Contact_Horizontal(ply.phy)){
				Zero (ref ply.phy.speed.x);
			}

			// The facing direction is passed to Speed_To_Direction as the second argument, next to
			// speed.x.
			int Target_Direction = mag.physics.Speed_To_Direction(ply.phy.speed.x, ply.phy.direction);

			// Speed_X: Decelerate
			float _target = ply.phy.speed.x - (decelerate * Target_Direction).TiMe ();	// Decelerate
			Check_Target_Across(ref ply.phy.speed.x , _target, 0);

			// Speed_Y: Decelerate
			if (ply.phy.speed.y > mag.character.speed.y.fall_limit){
				float speed_Y_Decelerate = ply.phy.speed.y - (mag.character.speed.y.gravity.TiMe () * mag.character.state.standard.ground._slide.speed.y.decelerate_Rate);	// For Slope
				Check_Target_Bigger(ref ply.phy.speed.y, speed_Y_Decelerate, mag.character.speed.y.fall_limit);
			}

			ply.Speed_Add_Y();
		}

		ply.Speed_Add_X();

		// Change: Min
		if (ply.phy.slope.change){
			if (mag.physics.Term_Contact_Slope_Right(ply.phy)){
				var min = mag.character.state.standard.ground._slide.speed.x.min.Opposite();
				Check_Limit_Bigger(ref ply.phy.speed.x, min);
			} else if (mag.physics.Term_Contact_Slope_Left (ply.phy)){
				var min = mag.character.state.standard.ground._slide.speed.x.min;
				Check_Limit_Smaller(ref ply.phy.speed.x, min);
			}
		}
	}
	void Slide__Update__Effect(){
		if (Term__Slide__Effect()){
			int position_Offset_Direction = Slide__Effect__Position_Offset_Direction();
			Vector2 position_Offset = mag.character.state.standard.ground._slide.effect.position_Offset;

			Vector2 position = mag.physics.Position_Offset(ply.phy, position_Offset, position_Offset_Direction, 1);

			int direction = Slide__Effect__Direction();
			mag.effect._Set(mag.effect._id.brake_Smoke, position, direction);
		}
	}
	/// <summary>
	/// Requires ground and slope contact, at least the effect speed limit, and timer slot 0 being
	/// due.
	/// </summary>
	bool Term__Slide__Effect(){
		if (ply.phy.contact.bottom
		 && mag.physics.Term_Contact_Slope(ply.phy)
		 && Mathf.Abs(ply.phy.speed.x) >= mag.character.state.standard.ground._slide.effect.speed_Limit
		 && mag.character.effect.Term__State__Timer(ref ply._effects, 0)){
			return true;
		}
		return false;
	}
	/// <summary>
	/// Facing right, the result is right on a right slope and left otherwise. Facing left, the
	/// result is right on a left slope and left otherwise.
	/// </summary>
	int Slide__Effect__Position_Offset_Direction(){
		// Backward
		int     direction = ply.phy.direction;
		if (ply.phy.direction == right){
			if (mag.physics.Term_Contact_Slope_Right(ply.phy)){
				Set(ref direction, right);
			} else {
				Set (ref direction, left);
			}
			// Opposite
		} else if (mag.physics.Term_Contact_Slope_Left(ply.phy)){
			Set(ref direction, right);
		} else {
			Set(ref direction, left);
		}
		return direction;
	}
	/// <summary>
	/// Positive speed.x gives left. Zero or negative speed.x gives right.
	/// </summary>
	int Slide__Effect__Direction(){
		int direction = ply.phy.direction;
		if (ply.phy.speed.x > 0){
			Set(ref direction, left);
		} else {
			Set(ref direction, right);
		}
		return direction;
	}
}	
