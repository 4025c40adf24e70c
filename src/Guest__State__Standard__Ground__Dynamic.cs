/*
 * Runs the guest's moving ground states: running (plain, carrying, throw charging, bubble
 * blowing), dashing (plain, carrying, slashing, shooting), dash slides, braking and sliding. Each
 * state has an entry method and an Update method. The entry method sets the state id through state
 * and resets the counters on guest.__state and the effect timers on guest._effects. The Update
 * method reads those same counters each call. Together they add horizontal speed, advance the
 * sprite through the manager's ground helpers, spawn dust or ripples and time the footsteps. The
 * entry must run before its Update, or the Update works on counters left over from the previous
 * state.
 */
using UnityEngine;
using static MyExtension;

public class Guest__State__Standard__Ground__Dynamic : MyBehaviour{
	public Manager				mag;
	public Guest__Main			guest;
	public Guest__State			state;
	public Guest__Sprite		sprite;
	public Guest__State__Common	common;
	//! 足音
	public void	Footstep_Start( bool Is_Check_Contact_Bottom=false )
	{
		// The footstep counter restarts at step one with a zero timer, and the first footstep
		// plays at once. Later footsteps come from Run__Sound__Footstep in the Update methods,
		// which counts from these values. Only the dash entries pass true for the bottom-contact
		// check.
		One(ref guest.__state._run.step);Zero(ref guest.__state._run.timer);

		mag.character.state.standard.ground.Run__Sound__Footstep__Play(
			guest.phy,guest.dressing_Id,
			guest.state,guest.__state._run.step,Is_Check_Contact_Bottom
		);
	}
//走る
public void Run__Set(int State){state.Set__Speed_Zero(State,mag.character.state.standard.ground._run.sprite.step,time_Interval_Action);Footstep_Start();}
/// <summary>
/// Every run Update calls this first. It adds the TiMe-scaled standard x speed, signed by
/// guest.phy.direction, and advances the footstep step and timer by reference against the run
/// footstep interval.
/// </summary>
void	Run__Update__Common()
{
	guest.phy.speed.add.x	+= mag.character.speed.x.standard.TiMe()*guest.phy.direction;
	mag.character.state.standard.ground.Run__Sound__Footstep(
		guest.phy,guest.dressing_Id,	guest.state,
		ref guest.__state._run.step,ref guest.__state._run.timer,
		mag.character.state.standard.ground._run.sound.footstep.time
	);
}
/// <summary>
/// Run__Set is the shared run entry. It zeroes speed with the run sprite step and
/// time_Interval_Action, then restarts the footsteps.
/// </summary>
public void Run__Standard(){Run__Set(mag.character.state._id.run.standard);}
public void	Run__Standard__Update()
{
	Run__Update__Common();

	mag.character.state.standard.ground.Run__Sprite__Run(
		ref guest.image,ref guest._sprite.step,ref guest._sprite.timer,
		guest.dressing_Id,guest._sprite.depth_Id
	);
}
public void Run__Carry(){Run__Set(mag.character.state._id.run.carry);}
public void	Run__Carry__Update()
{
	Run__Update__Common();

	mag.character.state.standard.ground.Run_Carry_Sprite_Run(
		ref guest.image,guest.objects.kind_Id,guest.objects.object_Id,
		ref guest._sprite.step,ref guest._sprite.timer,
		guest.dressing_Id,guest._sprite.depth_Id
	);
}
/// <summary>
/// This is the same entry as Run__Set, plus a one-time placement of the held object.
/// </summary>
public void Run__Throw_Charge()
{
	state.Set__Speed_Zero(mag.character.state._id.run.throw_Charge,mag.character.state.standard.ground._run.sprite.step,time_Interval_Action);	Footstep_Start();

	Run__Throw_Charge__Position();
}
public void	Run__Throw_Charge__Update()
{
	Run__Update__Common();

	mag.character.state.standard.ground.Run_Throw_Charge_Sprite_Run(
		ref guest.image,guest.objects.kind_Id,guest.objects.object_Id,
		ref guest._sprite.step,ref guest._sprite.timer,
		guest.dressing_Id,guest._sprite.depth_Id
	);
}
/// <summary>
/// The held object is placed by kind and object id for guest._sprite.step, which Set__Speed_Zero
/// has just set. Only the entry calls this.
/// </summary>
void Run__Throw_Charge__Position()
{
	mag.character.state.standard.ground.Run_Throw_Charge_Objects_Position(guest.objects.kind_Id,guest.objects.object_Id,guest._sprite.step);
}
/// <summary>
/// This entry passes only a state id, with no sprite step or interval. The sprite step is then
/// copied into guest.__state.step, because the bubble sprite run advances __state.step, not
/// _sprite.step.
/// </summary>
public void Run__Blow_Bubble__Action()
{
	state.Set__Speed_Zero(mag.character.state._id.run.blow_Bubble.action);

	Set(ref guest.__state.step,guest._sprite.step);

	common.Blow_Bubble__Start();
	// The handheld sprite is chosen by the bubble step that Blow_Bubble__Start has just prepared.
	mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image,guest.__state._blow_Bubble.step);

	Footstep_Start();
}
public void	Run__Blow_Bubble__Action__Update()
{
	Run__Update__Common();

	mag.character.state.standard.ground.Run_Blow_Bubble_Sprite_Run(
		ref guest.image,ref guest.__state.step,ref guest._sprite.timer,
		guest.dressing_Id,guest._sprite.depth_Id
	);

	// The bubble effect uses the standing position offset even while running.
	common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.stand);
}
public void Run__Blow_Bubble__End()
{
	// This reuses the run's sprite step so the run animation carries on from the action's frame.
	state.Set__Speed_Zero(mag.character.state._id.run.blow_Bubble.end);
	Set(ref guest.__state.step,guest._sprite.step);

	// Handheld sprite index 1 is fixed here, unlike the action entry, which uses the bubble step.
	mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image,1);
}
public void	Run__Blow_Bubble__End__Update()
{
	Run__Update__Common();

	mag.character.state.standard.ground.Run_Blow_Bubble_Sprite_Run(
		ref guest.image,ref guest.__state.step,ref guest._sprite.timer,
		guest.dressing_Id,guest._sprite.depth_Id
	);
}
//ダッシュ
public void	Dash__Update()
{
	// Order per call: movement, sprite, effects, then footsteps with the bottom-contact check on.
	// The slash and shoot Updates reuse this whole sequence.
	Dash__Update__Movement();
	mag.character.state.standard.ground.Dash_Sprite_Run(
		ref guest.image,ref guest._sprite.step,ref guest._sprite.timer,
		guest.state,guest.__state.step,guest.dressing_Id,guest._sprite.depth_Id
	);
	Dash__Update__Effect();
	mag.character.state.standard.ground.Run__Sound__Footstep(
		guest.phy,guest.dressing_Id,	guest.state,
		ref guest.__state._run.step,ref guest.__state._run.timer,
		mag.character.state.standard.ground._dash.sound.footstep.time,
		true
	);
}
	void Dash__Update__Movement()
	{
		// The x speed added per call is the standard speed times the dash ratio times the
		// direction. For example, a TiMe-scaled standard of 0.1 with ratio 2 facing left (-1) adds
		// -0.2.
		guest.phy.speed.add.x	+=	mag.character.speed.x.standard.
									TiMe()	*
									mag.character.state.standard.ground._dash.speed.x.ratio *
									guest.phy.direction;

		// Vertical speed is carried into add.y only when it is non-zero, so a dash on flat ground
		// adds nothing vertically.
		if( guest.phy.speed.y!=0f ){
			guest.phy.speed.add.y	+= guest.phy.speed.y.TiMe();
		}
	}
	void Dash__Update__Effect()
	{
		// Effect timer slot 0 drives ground dust and slot 1 drives liquid ripples. Dash and
		// Dash__Carry create both slots.
		Dash__Update__Effect__Ground();
		Dash__Update__Effect__Liquid();
	}
	//土煙
	void	Dash__Update__Effect__Ground()
	{
		// The timer check comes last in the &&, so it is evaluated only when the dust condition
		// already holds.
		if(	mag.character.state.standard.ground.Term_Dash_Effect_Ground(guest.phy) &&
			mag.character.effect.Term__State__Timer(ref guest._effects,0)
		){
			mag.effect._Set(mag.effect._id.brake_Smoke,guest.phy.position.world,guest.phy.direction);
		}
	}
	//波紋
	void	Dash__Update__Effect__Liquid()
	{
		// No is a one-element array so its element can be passed by ref. Term__Tile__Liquid writes
		// the liquid number there, and the ripple uses it as its type.
		int[]		No=new int[]{0};	
		Vector2		Position=guest.phy.position.world+mag.character.state.standard.ground._dash.effect.liquid.position_Offset;
		// The same offset position is used both for the liquid test and for placing the ripple.
		// The timer in slot 1 is evaluated only after the tile and direction checks pass.
		if(	mag.tile.Term__Tile__Liquid(ref No[0],Position) &&
			mag.character.state.standard.ground.Term_Dash_Effect_Direction(guest.phy) &&
			mag.character.effect.Term__State__Timer(ref guest._effects,1)
		){
			mag.effect.Set__Type(mag.effect._id.liquid.ripple,Position,No[0]);
		}
	}
public void Dash()
{
	// Slot 0 takes the dash ground-dust interval, and slot 1 borrows the air fly effect interval
	// for ripples.
	state.Set__Speed_Zero(mag.character.state._id.dash.standard,mag.character.state.standard.ground._dash.step,time_Interval_Action);
	mag.character.effect.State__New(ref guest._effects,2);
	mag.character.effect.State__Time__Set(ref guest._effects,mag.character.state.standard.ground._dash.effect.ground.interval,0);
	mag.character.effect.State__Time__Set(ref guest._effects,mag.character.state.standard.air._fly.effect.interval,1);
	Footstep_Start(true);
}
public void Dash__Carry()
{
	state.Set__Speed_Zero(mag.character.state._id.dash.carry,mag.character.state.standard.ground._dash.step,time_Interval_Action);
	// The carried object moves to the dash-carry position and the middle-front object depth of the
	// guest's depth set.
	sprite.Objects_Position_Depth(
		mag.character.part.objects.position.dash_Carry,
		_Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Middle_Fronts
	);
	mag.character.effect.State__New(ref guest._effects,2);
	mag.character.effect.State__Time__Set(ref guest._effects,mag.character.state.standard.ground._dash.effect.ground.interval,0);
	mag.character.effect.State__Time__Set(ref guest._effects,mag.character.state.standard.air._fly.effect.interval,1);
	Footstep_Start(true);
}
public void Dash__Slash()
{
	// This uses _Set rather than Set__Speed_Zero, unlike Dash. It also does not recreate the
	// effect timers, so the slots already on guest._effects stay in use.
	state._Set(mag.character.state._id.dash.slash,mag.character.state.standard.ground._dash.step,time_Interval_Action);
	Zero(ref guest.__state._slash.timer);

	guest.sound.Play(
		mag.character.state.standard.action.Slash_Sound_Swing(guest.dressing_Id[_Dressing._type.handheld])
	);
}
public void Dash__Slash__Update()
{
	Dash__Update();

	// When the slash time has elapsed, the guest re-enters the plain Dash. Until then, the right
	// arm's root angle follows arm_Angle_Anim evaluated at the elapsed slash time.
	if( Term_Timer(ref guest.__state._slash.timer,mag.character.state.standard.ground._dash.slash.time,false) ){
		Dash();
	}else{
		sprite.Arm_Right_Root_Angle(mag.character.state.standard.ground._dash.slash.arm_Angle_Anim.Evaluate(guest.__state._slash.timer));
	}
}
public void Dash__Gun_Shoot__Shoot()
{
	state._Set(mag.character.state._id.dash.gun_Shoot.shoot,mag.character.state.standard.ground._dash.step,time_Interval_Action);
	common.Gun_Shoot__Shoot();
}
public void Dash__Gun_Shoot__Shoot__Update()
{
	Dash__Update();

	// The step check means the dash sprite refresh is attempted only while the shot is at its
	// start step. Term_Timer_Step updates the shot step and timer by reference.
	if(	guest.__state._gun_Shoot.step==mag.character.state.standard.action._action.step.start &&
		Term_Timer_Step(ref guest.__state._gun_Shoot.step,ref guest.__state._gun_Shoot.timer,time_Interval_Action,true)
	){
	mag.character.state.standard.ground.Dash_Refresh(
		ref guest.image,guest._sprite.step,guest.state,guest.__state.step,
		guest.dressing_Id,guest._sprite.depth_Id
	);
	}
}
public void Dash__Gun_Shoot__End()
{
	state._Set(mag.character.state._id.dash.gun_Shoot.end,mag.character.state.standard.ground._dash.step,time_Interval_Action);
}
/// <summary>
/// The end state only keeps dashing; no shooting logic runs here.
/// </summary>
public void Dash__Gun_Shoot__End__Update()
{
	Dash__Update();
}

//ダッシュスライド
void Dash_Slide__Start(int State)
{
	// Only one effect timer (slot 0, dust) is created, and there are no ripples. Footsteps restart
	// without the bottom-contact check.
	state.Set__Speed_Zero(State,mag.character.state.standard.ground._dash.step,time_Interval_Action);
	mag.character.state.standard.ground.Dash_Refresh(
		ref guest.image,guest._sprite.step,guest.state,guest.__state.step,
		guest.dressing_Id,guest._sprite.depth_Id
	);
	mag.character.effect.State__New(ref guest._effects,1);
	mag.character.effect.State__Time__Set(ref guest._effects,mag.character.state.standard.ground._dash.effect.ground.interval,0);
	Footstep_Start();
}
/// <summary>
/// Unlike Dash__Update, no speed is added here. The sprite, dust and footsteps still advance, with
/// the contact check off.
/// </summary>
public void Dash_Slide__Update()
{
	mag.character.state.standard.ground.Dash_Sprite_Run(
		ref guest.image,ref guest._sprite.step,ref guest._sprite.timer,
		guest.state,guest.__state.step,guest.dressing_Id,guest._sprite.depth_Id
	);

	Dash_Slide__Update__Effect();

	mag.character.state.standard.ground.Run__Sound__Footstep(
		guest.phy,guest.dressing_Id,	guest.state,
		ref guest.__state._run.step,ref guest.__state._run.timer,
		mag.character.state.standard.ground._dash.sound.footstep.time,
		false
	);
}
//土煙
void	Dash_Slide__Update__Effect()
{
	// Dust appears only when the liquid middle/upper contact test is false.
	if(	!mag.physics.Term__Liquid__Contact__Middle_Upper(guest.phy) &&
		mag.character.effect.Term__State__Timer(ref guest._effects,0)
	){
		mag.effect._Set(mag.effect._id.brake_Smoke,guest.phy.position.world,guest.phy.direction);
	}
}
public void Dash_Slide()
{
	Dash_Slide__Start(mag.character.state._id.dash_Slide.standard);
}
public void Dash_Slide__Carry()
{
	Dash_Slide__Start(mag.character.state._id.dash_Slide.carry);
	sprite.Objects_Position_Depth(
		mag.character.part.objects.position.dash_Carry,
		_Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Middle_Fronts
	);
}
//横ブレーキ
public void	Brake__Update()
{
	// Step 0 means still decelerating. Once the brake speed reaches zero, step becomes 1 and later
	// calls do nothing.
	if(guest.__state.step==0){
		Brake__Update__Movement();
		Brake__Update__Effect();
	}
}
	void	Brake__Update__Movement()
	{
		// Each call adds the current brake speed, then lowers it by standard times dash ratio
		// times the TiMe-scaled decelerate ratio. For example, with standard 4, ratio 2 and a
		// scaled decelerate of 0.5, the speed goes from 8 to 4, then to 0, and step becomes 1 on
		// the second call.
		guest.phy.speed.add.x	+= guest.__state._brake.speed.TiMe()*guest.phy.direction;
		guest.__state._brake.speed	-=	mag.character.speed.x.standard*
										mag.character.state.standard.ground._dash.speed.x.ratio	*
										mag.character.state.standard.ground._brake.decelerate_Ratio.
										TiMe();
		if( guest.__state._brake.speed<=0f ) ++guest.__state.step;
	}
	//土煙
	void	Brake__Update__Effect()
	{
		// Dust needs the brake speed at or above speed_Limit, so it stops before the brake does.
		if(	guest.__state._brake.speed>=mag.character.state.standard.ground._brake.effect.speed_Limit &&
			mag.character.effect.Term__State__Timer(ref guest._effects,0)
		){
			Vector2		Position=
						mag.physics.
						Position_Offset(
							guest.phy,
							mag.character.state.standard.ground._brake.effect.position_Offset,
							1,1
						);
			mag.effect._Set(mag.effect._id.brake_Smoke,Position,guest.phy.direction);
		}
	}
public void Brake__Standard()
{
	state._Set(mag.character.state._id.brake.standard);
	// The starting brake speed equals the dash's per-call speed factor, so braking picks up from
	// dash pace.
	Set(ref guest.__state._brake.speed,mag.character.speed.x.standard*mag.character.state.standard.ground._dash.speed.x.ratio);
	Zero(ref guest.__state.step);

	// State__New__and__Time is given only the brake effect interval, unlike the dash entries,
	// which call State__New and State__Time__Set per slot. Brake__Update__Effect then reads slot
	// 0.
	mag.character.effect.State__New__and__Time(ref guest._effects,mag.character.state.standard.ground._brake.effect.time_Interval);

	guest.sound.Play(_Sound._id.se.brake);
}
public void Brake__Carry()
{
	state._Set(mag.character.state._id.brake.carry);
	Set(ref guest.__state._brake.speed,mag.character.speed.x.standard*mag.character.state.standard.ground._dash.speed.x.ratio);
	Zero(ref guest.__state.step);

	mag.character.effect.State__New__and__Time(ref guest._effects,mag.character.state.standard.ground._brake.effect.time_Interval);

	// The carried object is placed at the brake-carry position and at the back object depth.
	sprite.Objects_Position_Depth(
		mag.character.part.objects.position.brake_Carry,
		_Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs
	);

	guest.sound.Play(_Sound._id.se.brake);
}
public void Brake__Slash()
{
	state._Set(mag.character.state._id.brake.slash);
	// The slash brake starts from its own speed ratio instead of the dash ratio.
	Set(	ref guest.__state._brake.speed,
			mag.character.speed.x.standard*mag.character.state.standard.ground._brake.slash.speed_Ratio
	);
	Zero(ref guest.__state.step);

	mag.character.effect.State__New__and__Time(ref guest._effects,mag.character.state.standard.ground._brake.effect.time_Interval);

	guest.sound.Play(
		mag.character.state.standard.action.Slash_Sound_Swing(guest.dressing_Id[_Dressing._type.handheld])
	);
}
public void Brake__Gun_Shoot()
{
	// _brake.speed is not set here. Braking continues from whatever value the previous state left,
	// and resetting step restarts deceleration.
	state._Set(mag.character.state._id.brake.gun_Shoot);
	Zero(ref guest.__state.step);
	common.Gun_Shoot__Shoot();
}
public void	Brake__Gun_Shoot__Update()
{
	// The shot image switches to its end frame only while step is still 0, that is, before the
	// brake speed runs out.
	if(guest.__state.step==0){
		Brake__Update();

		if(	guest.__state._gun_Shoot.step==mag.character.state.standard.action._action.step.start &&
			Term_Timer_Step(ref guest.__state._gun_Shoot.step,ref guest.__state._gun_Shoot.timer,time_Interval_Action,true)
		){
			sprite.Image_Set(_Image.state.brake.gun_Shoot.end);
		}
	}
}

//スライド
public void Slide()
{
	// This only sets the state and plays the brake sound; speed is not zeroed.
	state._Set(mag.character.state._id.slide);
	guest.sound.Play(_Sound._id.se.brake);
}
/// <summary>
/// All motion in this state comes from guest.Speed_Add.
/// </summary>
public void	Slide__Update()
{
	guest.Speed_Add();
}
}
