/*
 * Handles the guest's squat states: plain and shy squat, an interaction action, a charged fart
 * with a shaking image, rock-paper-scissors, kneel-give and sneezes. Most entries set the state id
 * and hand shared work to common, passing squat-specific positions. The fart and
 * rock-paper-scissors ready states use guest.__state.step as a phase or frame counter, which their
 * Update methods advance on timers.
 */
using UnityEngine;
using static MyExtension;

public class Guest__State__Standard__Ground__Static__Squat : MyBehaviour{
	public Manager				mag;
	public Guest__Main			guest;
	public Guest__State			state;
	public Guest__Sprite		sprite;
	public Guest__State__Common	common;
//しゃがみ
public void Idle()
{
	state.Set__Speed_Zero(mag.character.state._id.squat.standard);
}
public void Idle__Shy()
{
	state.Set__Speed_Zero(mag.character.state._id.squat.shy);
}

public void Action()
{
	// This uses the action variant of the speed-zeroing setter, then triggers the interaction at
	// the squat toggle position.
	state.Set__Action__Speed_Zero(mag.character.state._id.squat.action);
	common.Action__Interact(mag.character.state.standard.action._action.position.toggle.squat);
}
//屁
public void Fart__Ready()
{
	state.Set__Speed_Zero(mag.character.state._id.squat.fart.ready);
	// The step starts in the charge phase, which Fart__Ready__Update checks.
	Set(ref guest.__state.step,mag.character.state.standard.action._fart._step.charge);
}
public void	Fart__Ready__Update()
{
	// Charge phase: once the charge time elapses, the phase switches to shake and the first shake
	// happens in the same call. Shake phase: one more shake each time the shake timer passes
	// shake.time.
	if(guest.__state.step==mag.character.state.standard.action._fart._step.charge)
	{
		if(Term_Timer(ref guest._sprite.timer,mag.character.state.standard.action._fart._time.charge))
		{
			Fart__Ready__Shake__Start();
			Fart__Ready__Shake();
		}
	}else
	if(	guest.__state.step==mag.character.state.standard.action._fart._step.shake &&
		Term_Timer(ref guest.__state._fart.shake.timer,mag.character.state.standard.action._fart.shake.time)
	){
		Fart__Ready__Shake();
	}
}
void Fart__Ready__Shake__Start()
{
	// The shake step starts at 1 and its timer at 0 before the first Fart__Ready__Shake call.
	Set(ref guest.__state.step,mag.character.state.standard.action._fart._step.shake);
	One(ref guest.__state._fart.shake.step);
	Zero(ref guest.__state._fart.shake.timer);
}
void	Fart__Ready__Shake()
{
	// Add_Loop updates shake.step by reference. Then the pivot's x is set to the Opposite of the
	// offset when the step is 0, and to the offset otherwise.
	Add_Loop(
		ref guest.__state._fart.shake.step,
		0,1,
		1,1
	);

	if(guest.__state._fart.shake.step==0)
		PosSetX(
			guest.image_Pivot,
			MyExtension.
			Opposite(
				mag.character.state.standard.action._fart.shake.position_Offset
			)
		);
	else
		PosSetX(
			guest.image_Pivot,
			mag.character.state.standard.action._fart.shake.position_Offset
		);
}
public void Fart__Action()
{
	state.Set__Speed_Zero(mag.character.state._id.squat.fart.action);
	// The fart effect position comes from the guest's world position and facing.
	mag.character.state.standard.action.
	Fart__Action__Effect__Position(guest.phy.position.world,guest.phy.direction);
}
//じゃんけん
void	Rock_Paper_Scissors__Ready__Sprite_Refresh()
{
		// The sprite frame is chosen from guest.__state.step, so callers set the step before
		// refreshing.
		mag.character.state.common.
		Rock_Paper_Scissors__Ready_Sprite(
			ref guest.image,_Image.state.squat.rock_Paper_Scissors.ready,
			guest.__state.step,guest.dressing_Id,guest._sprite.depth_Id
		);
}
public void	Rock_Paper_Scissors__Ready__Static(int State_Prev)
{
	state._Set(mag.character.state._id.squat.rock_Paper_Scissors.ready._static);
	// common picks the ready step from the previous state, with the animated ready id as a
	// reference, before the sprite is refreshed.
	common.Rock_Paper_Scissors__Ready__Step(
		State_Prev,mag.character.state._id.squat.rock_Paper_Scissors.ready.animation
	);
	Rock_Paper_Scissors__Ready__Sprite_Refresh();
}
public void	Rock_Paper_Scissors__Ready__Animation()
{
	// The step and timer start at 0. The first advance and refresh happen at once, so a frame
	// shows on entry.
	state._Set(mag.character.state._id.squat.rock_Paper_Scissors.ready.animation,0,0f);
	Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
}
public void	Rock_Paper_Scissors__Ready__Animation__Update()
{
	// The ready frame advances each time the sprite timer passes the ready animation time.
	if(Term_Timer(ref guest._sprite.timer,mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation))
	{
		Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
	}
}
void	Rock_Paper_Scissors__Ready__Animation__Add_Refresh()
{
	Add_Loop(
		ref guest.__state.step,
		0,1,
		1,1
	);
	Rock_Paper_Scissors__Ready__Sprite_Refresh();
}
public void	Rock_Paper_Scissors__Rock()		{	Rock_Paper_Scissors__Action(mag.character.state._id.squat.rock_Paper_Scissors.rock);	}
public void	Rock_Paper_Scissors__Paper()		{	Rock_Paper_Scissors__Action(mag.character.state._id.squat.rock_Paper_Scissors.paper);	}
public void	Rock_Paper_Scissors__Scissors()	{	Rock_Paper_Scissors__Action(mag.character.state._id.squat.rock_Paper_Scissors.scissors);	}
/// <summary>
/// All three hands set the chosen state and play the shared effect at the squat position.
/// </summary>
void	Rock_Paper_Scissors__Action(int State)
{
	state._Set(State);
	common.Rock_Paper_Scissors__Effect(mag.character.state.standard.action._rock_Paper_Scissors.effect.position.squat);
}
//屈み
public void	Kneel_Give__Ready()
{
	state.Set__Speed_Zero(mag.character.state._id.squat.kneel_Give.ready);
}
public void Kneel_Give__Action()
{
	state.Set__Speed_Zero(mag.character.state._id.squat.kneel_Give.action);
}
public void Kneel_Give__Action__Update()
{
	// Give__Action__Update receives the second frame (index 1) of the kneel-give action images.
	common.Give__Action__Update(_Image.state.squat.kneel_Give.action[1]);
}
//くしゃみ
public void Sneeze__Ready()
{
	// The sneeze ready and action states are delegated to common with the squat ids, the side
	// sneeze effect and the squat effect position.
	common.Sneeze__Ready(mag.character.state._id.squat.sneeze.ready);
}
public void	Sneeze__Action()
{
	common.Sneeze__Action(
		mag.character.state._id.squat.sneeze.action,
		mag.effect._id.sneeze.side,
		mag.character.state.standard.action._sneeze.effect.position.squat
	);
}
/// <summary>
/// The flag passed to Sneeze__End is false for the standard and middle endings, and true for left,
/// right, up and down.
/// </summary>
public void	Sneeze__End__Standard()	{	common.Sneeze__End(mag.character.state._id.squat.sneeze.end.standard,false	);	}
public void Sneeze__End__Middle()	{	common.Sneeze__End(mag.character.state._id.squat.sneeze.end.middle,false		);	}
public void Sneeze__End__Left()	{	common.Sneeze__End(mag.character.state._id.squat.sneeze.end.left,true		);	}
public void Sneeze__End__Right()	{	common.Sneeze__End(mag.character.state._id.squat.sneeze.end.right,true		);	}
public void Sneeze__End__Up()		{	common.Sneeze__End(mag.character.state._id.squat.sneeze.end.up,true		);	}
public void Sneeze__End__Down()	{	common.Sneeze__End(mag.character.state._id.squat.sneeze.end.down,true		);	}
}
