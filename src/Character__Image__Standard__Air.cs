using UnityEngine;

public class Character__Image__Standard__Air : MyBehaviour
{
	public Manager mag;
	/// <summary>
	/// Holds the per-state image records; every routine here indexes chr._images by the state id it
	/// receives.
	/// </summary>
	public Character__Manager chr;

	/// <summary>
	/// Source of the depth tables and of the shared arm and leg helpers.
	/// </summary>
	public Character__Image image;
	public Character__Image__Standard standard;

	/// <summary>
	/// Each call configures only the state id it is given, so a state missing from this list gets
	/// no airborne depths from this class.
	/// </summary>
	public void Init()
	{
		Jump__Standard(_Image.state.jump.standard);
		Jump__Standard(_Image.state.jump.carry);
		Jump__Standard(_Image.state.jump.throw_Charge);

		// Jump__Action loops over every entry in jump.action; blow_Bubble is outside that array,
		// so it is passed separately to the same per-state routine.
		Jump__Action();
		Jump__Action_(_Image.state.jump.blow_Bubble);

		Jump__Slash(_Image.state.jump.slash.action);
		Jump__Slash(_Image.state.jump.slash.end);

		Jump__Gun_Shoot(_Image.state.jump.gun_Shoot.shoot);
		Jump__Gun_Shoot(_Image.state.jump.gun_Shoot.end);


		// Carry and throw-charge fly variants reuse the plain fly routine, while each pocket
		// variant only gets its right arm, via the ground idle-pocket routine.
		Fly__Standard();
		Fly__Pocket(_Image.state.fly.pocket);

		Fly__Standard_(_Image.state.fly.carry.standard);
		Fly__Standard_(_Image.state.fly.carry.pocket);
		Fly__Standard_(_Image.state.fly.throw_Charge.standard);
		Fly__Standard_(_Image.state.fly.throw_Charge.pocket);

		Fly__Umberlla(_Image.state.fly.umberlla.standard);
		Fly__Pocket(_Image.state.fly.umberlla.pocket);

		Fly__Slash(_Image.state.fly.slash.action);
		Fly__Slash(_Image.state.fly.slash.end);

		Fly__Gun_Shoot(_Image.state.fly.gun_Shoot.shoot);
		Fly__Gun_Shoot(_Image.state.fly.gun_Shoot.end);


		Press_Down__Ready(_Image.state.press_Down.ready);
		Press_Down__Down(_Image.state.press_Down.down);

		Tumble(_Image.state.tumble);

		Broom_Fly__Standard(_Image.state.broom_Fly._float);
		Broom_Fly__Standard(_Image.state.broom_Fly.move);
		Broom_Fly__Turn(_Image.state.broom_Fly.turn);

		// Umbrella floating is set up by the ground slide routine rather than by an airborne one.
		standard.ground.Slide(_Image.state.umberlla_Float);
	}


	/// <summary>
	/// Used by the jump routines and the non-pocket fly routines; passes the middle arm table with
	/// the argument order 3, 0, 2, 1, 5, 4.
	/// </summary>
	public void Air__Arm_Right(int Image_State)
	{
		image.Init__State__Arm_Right
			(Image_State, image._arm.depth.middles, 3, 0, 2, 1, 5, 4);
	}

	/// <summary>
	/// Left-arm counterpart using the back arm table; only the plain jump and plain fly routines
	/// call it, and the other poses pass their own arguments.
	/// </summary>
	public void Air__Arm_Left(int Image_State)
	{
		image.Init__State__Arm_Left
			(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
	}


	/// <summary>
	/// Writes all eight leg and foot slots directly. For the left leg's lower slot and lower foot,
	/// the index comes from image.Init__State__Leg_Other instead of straight from _Image._depth.
	/// </summary>
	public void Jump__Leg(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.middles[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.backs[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.middle.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.middle.fronts[_Image._depth.front]);

		Set(ref chr._images[Image_State].depth.leg.left.upper, image._leg.depth.fronts[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.leg.left.lower, image._leg.depth.backs[image.Init__State__Leg_Other(_Image._depth.front)]);
		Set(ref chr._images[Image_State].depth.foot.left.upper, image._foot.depth.back.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.left.lower, image._foot.depth.back.backs[image.Init__State__Leg_Other(_Image._depth.back)]);
	}

	/// <summary>
	/// Plain, carry and throw-charge jumps share one layout: the default arms plus the jump legs.
	/// </summary>
	void Jump__Standard(int Image_State)
	{
		Air__Arm_Right(Image_State);
		Air__Arm_Left(Image_State);
		Jump__Leg(Image_State);
	}

	void Jump__Action()
	{
		for (int a = 0; a < _Image.state.jump.action.Length; a++)
			Jump__Action_(_Image.state.jump.action[a]);
	}

	/// <summary>
	/// Action poses keep the default right arm and jump legs. They differ only in the last two
	/// left-arm arguments.
	/// </summary>
	void Jump__Action_(int Image_State)
	{
		Air__Arm_Right(Image_State);
		// Only the first action state gets 4, 5; any other state, including blow_Bubble unless it
		// equals jump.action[0], gets 5, 4. Because this reads jump.action[0], an empty action
		// array makes the blow_Bubble call throw.
		if (Image_State == _Image.state.jump.action[0])
			image.Init__State__Arm_Left
				(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 4, 5);
		else
			image.Init__State__Arm_Left
				(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
		Jump__Leg(Image_State);
	}

	void Jump__Slash(int Image_State)
	{
		Air__Arm_Right(Image_State);

		// The back-table entries 3, 1, 2, 0 are the same numbers as the first four arguments other
		// poses pass to Init__State__Arm_Left, but the hand here comes from the middle table.
		Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.middles[4]);

		Jump__Leg(Image_State);
	}

	void Jump__Gun_Shoot(int Image_State)
	{
		Air__Arm_Right(Image_State);
		image.Init__State__Arm_Left
			(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
		Jump__Leg(Image_State);
	}


	/// <summary>
	/// Only the right leg is set for fly poses; no routine here writes the left leg of a fly state.
	/// </summary>
	public void Fly__Leg(int Image_State)
	{
		image.Init__State__Leg_Right
			(Image_State, image._leg.depth.backs, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
	}

	void Fly__Standard()
	{
		for (int a = 0; a < _Image.state.fly.standard.Length; a++)
			Fly__Standard_(_Image.state.fly.standard[a]);
	}

	void Fly__Standard_(int Image_State)
	{
		Air__Arm_Right(Image_State);
		Air__Arm_Left(Image_State);
		Fly__Leg(Image_State);
	}

	/// <summary>
	/// Pocket fly poses share the ground idle-pocket right-arm layout, and this routine sets
	/// nothing else for them.
	/// </summary>
	void Fly__Pocket(int Image_State)
	{
		standard.ground.Idle__Pocket__Arm_Right(Image_State);
	}

	/// <summary>
	/// The umbrella, slash and gun-shoot fly poses are identical: the default right arm, the left
	/// arm with 3, 1, 2, 0, 5, 4, and the fly leg.
	/// </summary>
	void Fly__Umberlla(int Image_State)
	{
		Air__Arm_Right(Image_State);
		image.Init__State__Arm_Left
			(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
		Fly__Leg(Image_State);
	}

	void Fly__Slash(int Image_State)
	{
		Air__Arm_Right(Image_State);

		image.Init__State__Arm_Left
			(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
		Fly__Leg(Image_State);
	}

	void Fly__Gun_Shoot(int Image_State)
	{
		Air__Arm_Right(Image_State);

		image.Init__State__Arm_Left
			(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
		Fly__Leg(Image_State);
	}


	/// <summary>
	/// Both arms get the same back-table arguments and both legs the middle leg table, so the ready
	/// pose is symmetric.
	/// </summary>
	void Press_Down__Ready(int Image_State)
	{
		image.Init__State__Arm_Right
			(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
		image.Init__State__Arm_Left
			(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
		image.Init__State__Leg_Right
			(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
		image.Init__State__Leg_Left
			(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
	}

	/// <summary>
	/// Only the sleeve and hand of each arm are written, not the upper and lower arm slots. Both
	/// legs pass _depth.back twice, where the ready pose passes front, back.
	/// </summary>
	void Press_Down__Down(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.middles[5]);
		Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.fronts[0]);

		Set(ref chr._images[Image_State].depth.arm.left.sleeve, image._arm.depth.middles[5]);
		Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.fronts[0]);

		image.Init__State__Leg_Right
			(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
		image.Init__State__Leg_Left
			(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
	}

	/// <summary>
	/// The right arm mixes tables: upper parts from backs, lower parts from middles, hand from
	/// fronts. The left leg uses the back foot table with front, front, while the right leg uses
	/// the middle foot table with front, back.
	/// </summary>
	void Tumble(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back, image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.middles[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back, image._arm.depth.middles[0]);
		Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.fronts[0]);

		image.Init__State__Arm_Left
			(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

		image.Init__State__Leg_Right
			(Image_State, image._leg.depth.backs, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
		image.Init__State__Leg_Left
			(Image_State, image._leg.depth.backs, image._foot.depth.back.backs, _Image._depth.front, _Image._depth.front);
	}

	/// <summary>
	/// Shared by the float and move states. It writes only the right arm, from the middle table,
	/// and the right leg, from back-side tables.
	/// </summary>
	void Broom_Fly__Standard(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.middles[3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back, image._arm.depth.middles[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.middles[2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back, image._arm.depth.middles[0]);
		Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.fronts[0]);

		Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.backs[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.backs[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.back.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.back.backs[_Image._depth.back]);
	}

	/// <summary>
	/// Reuses Broom_Fly__Standard's right arm and right leg. It adds the same left arm as
	/// Jump__Slash and a left leg that copies the right leg's four values.
	/// </summary>
	void Broom_Fly__Turn(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.middles[3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back, image._arm.depth.middles[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.middles[2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back, image._arm.depth.middles[0]);
		Set(ref chr._images[Image_State].depth.arm.right.hand, image._arm.depth.fronts[0]);

		Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back, image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back, image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.left.hand, image._arm.depth.middles[4]);

		Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.backs[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.backs[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.back.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.back.backs[_Image._depth.back]);

		Set(ref chr._images[Image_State].depth.leg.left.upper, image._leg.depth.backs[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.leg.left.lower, image._leg.depth.backs[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.left.upper, image._foot.depth.back.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.left.lower, image._foot.depth.back.backs[_Image._depth.back]);
	}
}
