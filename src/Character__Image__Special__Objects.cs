/*
 * Fills the depth entries of chr._images for the horse, bicycle, motorcycle and car image states.
 * Init goes through the state tables in _Image.state and passes each state number to a helper.
 * Each helper either hands a depth table and six index arguments to image.Init__State__Arm_Right
 * or Init__State__Leg_Right, or writes single slots through Set by ref. The values come from
 * image's _arm, _leg, _foot, _hat and _head depth tables. Helpers whose names end in an underscore
 * handle one state, and the others loop over an array of states. image and chr must be assigned
 * before Init runs, because every helper dereferences them.
 */
using UnityEngine;

public class Character__Image__Special__Objects: MyBehaviour
{
	public Manager				mag;
	/// <summary>
	/// chr._images is indexed by an image-state number, and every Set call in this class writes a
	/// depth slot of one such entry.
	/// </summary>
	public Character__Manager	chr;
	/// <summary>
	/// Supplies the depth tables that all values are read from, the shared arm and leg setup
	/// helpers, and the climb setup under standard.interact.
	/// </summary>
	public Character__Image		image;

	/// <summary>
	/// The horse jump states reuse the side and standing setups. Up gets only the right arm, middle
	/// also gets the middle leg and foot slots, and down goes through the array overload of
	/// Horse__Standard__Gallop, so jump.down must be an array of states.
	/// </summary>
	public void Init()
	{
		// Climbing onto and off the horse reuses the standard interact climb setup, not a
		// horse-specific one.
		image.standard.interact.Climb__Move_(_Image.state.horse.climb.up);
		image.standard.interact.Climb__Move_(_Image.state.horse.climb.down);

		Horse__Side__Arm_Right(_Image.state.horse.side.idle);
		Horse__Side__Gallop_  (_Image.state.horse.side.hold);

		Horse__Side__Gallop();

		Horse__Standard__Standard(_Image.state.horse.standard.idle);
		Horse__Standard__Gallop_ (_Image.state.horse.standard.hold);

		Horse__Standard__Gallop(_Image.state.horse.standard.gallop);

		Horse__Roar();

		Horse__Side__Arm_Right(_Image.state.horse.jump.up		);
		Horse__Side__Gallop_  (_Image.state.horse.jump.middle	);
		Horse__Standard__Gallop(_Image.state.horse.jump.down	);

		Bicycle__Side();
		Bicycle__Standard();

		Motorcycle__Side();
		Motorcycle__Standard();

		// The car idle state and all six forward and backward variants get the same layout from
		// Car__Side.
		Car__Side(_Image.state.car.side.idle);

		Car__Side(_Image.state.car.side.forward .normal	);
		Car__Side(_Image.state.car.side.forward .turbo	);
		Car__Side(_Image.state.car.side.forward .jump	);
		Car__Side(_Image.state.car.side.backward.normal	);
		Car__Side(_Image.state.car.side.backward.turbo	);
		Car__Side(_Image.state.car.side.backward.jump	);
	}

	/// <summary>
	/// Right arm for side-facing horse poses, taken from the middles arm table. The six integers
	/// are index arguments that Init__State__Arm_Right interprets.
	/// </summary>
	void Horse__Side__Arm_Right(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 5, 2, 4, 0);
	}

	/// <summary>
	/// Applies the single-state gallop setup to each entry of the side gallop array, so an empty
	/// array configures nothing.
	/// </summary>
	void Horse__Side__Gallop()
	{
		for(int i = 0; i < _Image.state.horse.side.gallop.Length; i++)
		{
			Horse__Side__Gallop_(_Image.state.horse.side.gallop[i]);
		}
	}

	/// <summary>
	/// Shared by side hold, every side gallop frame and jump.middle. The right leg takes the front
	/// and back entries of the middle leg table. The right foot takes the front entry of
	/// middle.fronts and the back entry of middle.backs.
	/// </summary>
	void Horse__Side__Gallop_(int Image_State)
	{
		Horse__Side__Arm_Right(Image_State);

		Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.   depth.middles	[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.   depth.middles	[_Image._depth.back ]);
		Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.middle.fronts[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.middle.backs [_Image._depth.back ]);
	}

	/// <summary>
	/// Hat and head come from their back tables, and the right arm comes from the fronts table with
	/// 2,0,4,1,3,5. Side poses use the middles table with 3,1,5,2,4,0 instead.
	/// </summary>
	void Horse__Standard__Common(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.hat , image._hat .depth.back);
		Set(ref chr._images[Image_State].depth.head, image._head.depth.back);
		image.Init__State__Arm_Right(Image_State, image._arm.depth.fronts, 2, 0, 4, 1, 3, 5);
	}

	/// <summary>
	/// Standing idle is the common head and arm setup plus the right leg through
	/// Init__State__Leg_Right, using the front leg table and the front.fronts foot table.
	/// </summary>
	void Horse__Standard__Standard(int Image_State)
	{
		Horse__Standard__Common(Image_State);
		image.Init__State__Leg_Right(Image_State, image._leg.depth.fronts, image._foot.depth.front.fronts, _Image._depth.front, _Image._depth.back);
	}

	/// <summary>
	/// Image_States must not be null, and each entry gets the standing gallop setup.
	/// </summary>
	void Horse__Standard__Gallop(int[] Image_States)
	{
		for(int i = 0; i < Image_States.Length; i++)
		{
			Horse__Standard__Gallop_(Image_States[i]);
		}
	}

	/// <summary>
	/// Same head and arm setup as standing idle, but the right leg and foot slots are set one by
	/// one instead of through Init__State__Leg_Right. The lower foot slot reads front.backs, not
	/// front.fronts.
	/// </summary>
	void Horse__Standard__Gallop_(int Image_State)
	{
		Horse__Standard__Common(Image_State);

		Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.   depth.fronts[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.   depth.fronts[_Image._depth.back ]);
		Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.front	.fronts[_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.front	.backs [_Image._depth.back ]);
	}

	/// <summary>
	/// Roar frames set only the right arm, with the same layout as side idle.
	/// </summary>
	void Horse__Roar()
	{
		for(int i = 0; i < _Image.state.horse.roar.Length; i++)
		{
			Horse__Side__Arm_Right(_Image.state.horse.roar[i]);
		}
	}

	/// <summary>
	/// normal and lean are walked with one index, so lean must hold at least as many entries as
	/// normal or the loop throws IndexOutOfRangeException. Any lean entries beyond normal's length
	/// are left unconfigured.
	/// </summary>
	void Bicycle__Side()
	{
		for(int i = 0; i < _Image.state.bicycle.side.normal.Length; i++)
		{
			Bicycle__Side_(_Image.state.bicycle.side.normal[i]);
			Bicycle__Side_(_Image.state.bicycle.side.lean  [i]);
		}

		Bicycle__Side_(_Image.state.bicycle.side.jump);
	}

	/// <summary>
	/// Side bicycle poses set only the right arm, using middles with 4,2,5,3,1,0. The side
	/// motorcycle uses the same arguments.
	/// </summary>
	void Bicycle__Side_(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 4, 2, 5, 3, 1, 0);
	}

	/// <summary>
	/// Uses the same paired-index rule as Bicycle__Side: standard.lean needs at least
	/// standard.normal's length.
	/// </summary>
	void Bicycle__Standard()
	{
		for(int i = 0; i < _Image.state.bicycle.standard.normal.Length; i++)
		{
			Bicycle__Standard_(_Image.state.bicycle.standard.normal[i]);
			Bicycle__Standard_(_Image.state.bicycle.standard.lean  [i]);
		}

		Bicycle__Standard_(_Image.state.bicycle.standard.jump);
	}

	/// <summary>
	/// Both arms are written slot by slot. The right arm's upper and lower parts come from middles
	/// and the left arm's from backs, while both sleeves take fronts[5] and both hands fronts[0].
	/// </summary>
	void Bicycle__Standard_(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.middles[2]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back , image._arm.depth.middles[0]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.middles[3]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back , image._arm.depth.middles[1]);
		Set(ref chr._images[Image_State].depth.arm.right.sleeve		, image._arm.depth.fronts[5]);
		Set(ref chr._images[Image_State].depth.arm.right.hand		, image._arm.depth.fronts[0]);

		Set(ref chr._images[Image_State].depth.arm.left.upper.front	, image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back	, image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front	, image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back	, image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve		, image._arm.depth.fronts[5]);
		Set(ref chr._images[Image_State].depth.arm.left.hand		, image._arm.depth.fronts[0]);
	}

	/// <summary>
	/// Four single states followed by the running array. The standard variant below has no turbo
	/// state.
	/// </summary>
	void Motorcycle__Side()
	{
		Motorcycle__Side_(_Image.state.motorcycle.side.idle  );
		Motorcycle__Side_(_Image.state.motorcycle.side.normal);
		Motorcycle__Side_(_Image.state.motorcycle.side.turbo );
		Motorcycle__Side_(_Image.state.motorcycle.side.jump  );

		for(int i = 0; i < _Image.state.motorcycle.side.running.Length; i++)
		{
			Motorcycle__Side_(_Image.state.motorcycle.side.running[i]);
		}
	}

	/// <summary>
	/// Differs from the horse side gallop in the foot's upper slot, which reads middle.fronts at
	/// the back index rather than the front index.
	/// </summary>
	void Motorcycle__Side_(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 4, 2, 5, 3, 1, 0);

		Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.middles	   [_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.middles	   [_Image._depth.back ]);
		Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.middle.fronts[_Image._depth.back ]);
		Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.middle.backs [_Image._depth.back ]);
	}

	void Motorcycle__Standard()
	{
		Motorcycle__Standard_(_Image.state.motorcycle.standard.idle  );
		Motorcycle__Standard_(_Image.state.motorcycle.standard.normal);
		Motorcycle__Standard_(_Image.state.motorcycle.standard.jump  );

		for(int i = 0; i < _Image.state.motorcycle.standard.running.Length; i++)
		{
			Motorcycle__Standard_(_Image.state.motorcycle.standard.running[i]);
		}
	}

	/// <summary>
	/// Same leg and foot slots as the side motorcycle; only the arm index arguments differ
	/// (2,0,3,1,5,4 instead of 4,2,5,3,1,0).
	/// </summary>
	void Motorcycle__Standard_(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 2, 0, 3, 1, 5, 4);

		Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.middles	   [_Image._depth.front]);
		Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.middles	   [_Image._depth.back ]);
		Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.middle.fronts[_Image._depth.back ]);
		Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.middle.backs [_Image._depth.back ]);
	}

	/// <summary>
	/// The right arm goes through the shared helper, and the left arm is written explicitly from
	/// backs. The left sleeve is fronts[4] and the hand fronts[5], whereas Bicycle__Standard_ uses
	/// fronts[5] and fronts[0].
	/// </summary>
	void Car__Side(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 4, 2, 5, 0);

		Set(ref chr._images[Image_State].depth.arm.left.upper.front	, image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back	, image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front	, image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back	, image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve		, image._arm.depth.fronts[4]);
		Set(ref chr._images[Image_State].depth.arm.left.hand		, image._arm.depth.fronts[5]);
	}
}
