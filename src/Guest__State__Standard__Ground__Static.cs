/*
 * Handles the guest's standing ground states: idle, look-up, stun, slaps, picking objects up or
 * down, and crouching. Entry methods set the state id through state; carry variants also place the
 * held object with sprite.Objects_Position_Depth. Idle and look-up entries build an arm animation
 * whose choice, timer and angles are stored on guest. Their Update methods replay it, advancing
 * only the timer.
 */
using UnityEngine;

public class Guest__State__Standard__Ground__Static : MyBehaviour{
	public Manager								mag;
	public Guest__Main							guest;
	public Guest__State							state;
	public Guest__Sprite						sprite;

	public Guest__State__Standard__Ground__Static__Squat	squat;
	//待機
	public void Idle__Animation__Refresh()
	{
		// This rebuilds the animation for whichever of the four idle states is current. Any other
		// state leaves everything unchanged. The carry branch reruns the animation setup without
		// repositioning the held object.
		if		(guest.state==mag.character.state._id.idle.standard	)
		{
			state.Set__Speed_Zero(mag.character.state._id.idle.standard	);
			Idle__Animation_Setup();
		}else if(guest.state==mag.character.state._id.idle.shy		)
		{
			Idle_Shy();
		}else if(guest.state==mag.character.state._id.idle.carry		)
		{
			state.Set__Speed_Zero(mag.character.state._id.idle.carry	);
			Idle__Carry__Animation_Setup();
		}else if(guest.state==mag.character.state._id.idle.carry_Shy	)
		{
			Idle_Carry_Shy();
		}
	}
	void Idle__Animation_Setup()
	{
		// The animation choice, timer and four arm angles are written by reference. Idle__Update
		// passes the angles by value, so they stay fixed until the next setup.
		mag.character.state.standard.ground.Idle__Standard__Animation__Setup(
			guest.image,guest.dressing_Id,ref guest.__state._idle.animation,ref guest._animation.timer,
			ref guest._animation.arm.right.root.angle,ref guest._animation.arm.right.lower.angle,
			ref guest._animation.arm.left.root.angle,ref guest._animation.arm.left.lower.angle
		);
	}
public void Idle()
{
	state.Set__Speed_Zero(mag.character.state._id.idle.standard);
	Idle__Animation_Setup();
}
public void Idle__Update()
{
	// Only the animation timer is passed by reference here, so the timer is what advances between
	// setups.
	mag.character.state.standard.ground.Idle__Standard__Animation__Run(
		guest.image,guest.__state._idle.animation,ref guest._animation.timer,
		guest._animation.arm.right.root.angle,guest._animation.arm.right.lower.angle,
		guest._animation.arm.left.root.angle,guest._animation.arm.left.lower.angle
	);
}
/// <summary>
/// The shy idle shares the standard animation setup; only the state id differs.
/// </summary>
public void Idle_Shy()
{
	state.Set__Speed_Zero(mag.character.state._id.idle.shy);
	Idle__Animation_Setup();
}
void Idle__Carry__Animation_Setup()
{
	// The carry animation sets only the right arm, leaving the left arm to the carry pose.
	mag.character.state.standard.ground.Idle_Carry_Animation_Setup(
		guest.image,guest.dressing_Id,ref guest.__state._idle.animation,ref guest._animation.timer,
		ref guest._animation.arm.right.root.angle,ref guest._animation.arm.right.lower.angle
	);
}
public void Idle_Carry()
{
	state.Set__Speed_Zero(mag.character.state._id.idle.carry);
	// The held object goes to the carry position at the back object depth before the animation is
	// built.
	sprite.Objects_Position_Depth(
		mag.character.part.objects.position.carry,
		_Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs
	);
	Idle__Carry__Animation_Setup();
}
public void Idle__Carry__Update()
{
	mag.character.state.standard.ground.Idle_Carry_Animation_Run(
		guest.image,guest.__state._idle.animation,ref guest._animation.timer,
		guest._animation.arm.right.root.angle,guest._animation.arm.right.lower.angle
	);
}
public void Idle_Carry_Shy()
{
	state.Set__Speed_Zero(mag.character.state._id.idle.carry_Shy);
	Idle__Carry__Animation_Setup();
}

//気絶
public void	Stun()
{
	// The four tests are tried in order, and the first match wins. If none matches the current
	// state, no stun state is set.
	if		(mag.character.state.standard.ground.Term_To_Stun_Standard_1(guest.state))
	{
		Stun_Standard_1();
	}
	else if	(mag.character.state.standard.ground.Term_To_Stun_Standard_2(guest.state))
	{
		Stun_Standard_2();
	}
	else if	(mag.character.state.standard.ground.Term_To_Stun_Carry_1(guest.state))
	{
		Stun_Carry_1();
	}
	else if	(mag.character.state.standard.ground.Term_To_Stun_Carry_2(guest.state))
	{
		Stun_Carry_2();
	}
}
public void Stun_Standard_1()
{
	state._Set(mag.character.state._id.stun.standard._1);
}
public void Stun_Standard_2()
{
	state._Set(mag.character.state._id.stun.standard._2);
}
public void Stun_Carry_1()
{
	state._Set(mag.character.state._id.stun.carry._1);
	sprite.Objects_Position_Depth(
		mag.character.part.objects.position._stun._1,
		_Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs
	);
}
public void Stun_Carry_2()
{
	state._Set(mag.character.state._id.stun.carry._2);
	sprite.Objects_Position_Depth(
		mag.character.part.objects.position._stun._2,
		_Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs
	);
}
//平手打ち
public void Slap_Bear__1__1()
{
	// Step 0 and _slap_Bear.time set the first phase's frame and duration.
	state._Set(mag.character.state._id.slap_Bear._1._1,0,mag.character.state.standard.ground._slap_Bear.time);
}
public void Slap_Bear__1__2()
{
	state._Set(mag.character.state._id.slap_Bear._1._2,0,mag.character.state.standard.ground._slap_Bear.time);
}
public void Slap_Bear__1__Update()
{
	// When the sprite timer passes guest._sprite.time, 1_1 moves on to 2_1. Any other state,
	// including 1_2, moves on to 2_2.
	if( Term_Timer(ref guest._sprite.timer,guest._sprite.time) ){
		if( guest.state==mag.character.state._id.slap_Bear._1._1 )	Slap_Bear__2__1();
		else														Slap_Bear__2__2();
	}
}
public void Slap_Bear__2__1()			{	state._Set(   mag.character.state._id.slap_Bear._2._1	);	}
	public void Slap_Bear__2__2()		{	state._Set(   mag.character.state._id.slap_Bear._2._2	);	}
//拾う
	//@sound
	void	Pick_Set(int State)
	{
		// Every pick entry zeroes speed and plays the pick sound.
		state.Set__Speed_Zero(State);
		guest.sound.Play(_Sound._id.se.pick);
	}

	//手持ち
public void	Pick_Handheld_Up()		{Pick_Set(mag.character.state._id.pick.handheld.up);}
public void	Pick_Handheld_Down()		{Pick_Set(mag.character.state._id.pick.handheld.down);}
public void	Pick_Handheld_Change()		{Pick_Set(mag.character.state._id.pick.handheld.change);}
	//ベース
public void	Pick_Objects_Up()
{
	Pick_Set(mag.character.state._id.pick.objects.up);
}
public void	Pick_Objects_Up_(int Kind_Id,int Object_Id,string Parent_Name,int Parent_Id)
{
	// Nothing happens unless binding succeeds. After binding, the ids and parent id are read back
	// from guest.objects rather than taken from the arguments.
	if(guest.Objects_Bind(Kind_Id,Object_Id,Parent_Name,Parent_Id))
	{
		mag.objects.Pick_Up(
			guest.objects.kind_Id,guest.objects.object_Id,
			Parent_Name,guest.objects.parent_Id
		);
		// The bound object is placed at the pick position and drawn at the back object depth.
		guest.Objects_Bind_Position(mag.character.part.objects.position.pick);
		guest.objects.cls._Sprites_Depth(_Sprite.depth.objects_Back);
	}
}
public void Pick_Objects_Down()
{
	Pick_Set(mag.character.state._id.pick.objects.down);
}
public void	Pick_Objects_Down_(int Kind_Id,string Parent_Name,int Parent_Id,Vector2 Position,int Direction)
{
	// The object is looked up by kind and parent. A negative index means no match, and nothing
	// changes.
	int	i=mag.objects.Object_Id__By__Kind_Parent(Kind_Id,Parent_Name,Parent_Id);
	if(i>=0)
	{
		Objects__Main o=mag.objects.kinds[Kind_Id].objects[i];

		// The object is set to the pick position and unbound. Then the manager's Pick_Down places
		// it at Position and Direction, and only after that is the guest's object record cleared.
		PosSet(
			o.root,
			mag.character.part.objects.position.pick
		);
		guest.Objects_Unbind();
		o._Sprites_Depth(_Sprite.depth.objects_Back);

		mag.objects.Pick_Down(Kind_Id,Parent_Name,Parent_Id,Position,Direction);
		guest.Objects_Clear();
	}
}
//見上げる
public void	Look_Up()
{
	// Look-up reuses the idle animation setup, and its Update replays that animation.
	state.Set__Speed_Zero(mag.character.state._id.look_Up.standard);
	Idle__Animation_Setup();
}
public void	Look_Up__Update()
{
	Idle__Update();
}
public void	Look_Up_Shy()
{
	state.Set__Speed_Zero(mag.character.state._id.look_Up.shy);
	Idle__Animation_Setup();
}
/// <summary>
/// The carry look-up reuses the carry animation setup but, unlike Idle_Carry, does not reposition
/// the object.
/// </summary>
public void	Look_Up_Carry()
{
	state.Set__Speed_Zero(mag.character.state._id.look_Up.carry);
	Idle__Carry__Animation_Setup();
}
public void	Look_Up__Carry__Update()
{
	Idle__Carry__Update();
}
public void	Look_Up_Carry_Shy()
{
	state.Set__Speed_Zero(mag.character.state._id.look_Up.carry_Shy);
	Idle__Carry__Animation_Setup();
}
public void	Look_Up_Throw_Charge()
{
	// This variant builds no animation.
	state.Set__Speed_Zero(mag.character.state._id.look_Up.throw_Charge);
}
//しゃがむ
public void Down()
{
	// Crouching plays the ball sound effect.
	state.Set__Speed_Zero(mag.character.state._id.down);
	guest.sound.Play(_Sound._id.se.ball);
}
}
