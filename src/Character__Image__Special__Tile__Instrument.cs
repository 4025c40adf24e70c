/*
 * Configures image depth entries for instrument poses: piano, vibraphone, drum kit, temple block
 * and taiko. Each pose is assembled from per-arm building blocks, a base or ready layout plus
 * raised or hitting layouts. They are combined so one arm moves while the other stays in its base
 * layout, and legs are added where the pose needs them. Some poses are borrowed from tile
 * components through special.tile: kneel.Standard for the temple block idle and sit_Side.Action_
 * for the side piano frames.
 */
using UnityEngine;

public class Character__Image__Special__Tile__Instrument: MyBehaviour
{
	public Manager						mag;
	public Character__Manager			chr;
	public Character__Image				image;
	public Character__Image__Special	special;

	/// <summary>
	/// The vibraphone idle and frames, the drum-kit idle, and the hi-hat, snare and floor frames
	/// all reuse the base drum-kit layout; only crash and ride raise an arm. crash, ride, hi_Hats,
	/// snare, floor, dong and ka are read at indices 0 and 1, so each needs at least two entries.
	/// Any further entries are left unconfigured.
	/// </summary>
	public void Init()
	{
		Piano__Front();
		Piano__Side	 ();

		Drum_Kit__Standard(_Image.state.vibraphone.idle);

		Vibraphone__Action();

		Drum_Kit__Standard(_Image.state.drum_Kit.idle		);
		Drum_Kit__Arm_Left__1(_Image.state.drum_Kit.crash	[0]);
		Drum_Kit__Arm_Left__2(_Image.state.drum_Kit.crash	[1]);
		Drum_Kit__Arm_Right__1(_Image.state.drum_Kit.ride	[0]);
		Drum_Kit__Arm_Right__2(_Image.state.drum_Kit.ride	[1]);
		Drum_Kit__Standard(_Image.state.drum_Kit.hi_Hats	[0]);
		Drum_Kit__Standard(_Image.state.drum_Kit.hi_Hats	[1]);
		Drum_Kit__Standard(_Image.state.drum_Kit.snare		[0]);
		Drum_Kit__Standard(_Image.state.drum_Kit.snare		[1]);
		Drum_Kit__Standard(_Image.state.drum_Kit.floor		[0]);
		Drum_Kit__Standard(_Image.state.drum_Kit.floor		[1]);

		special.tile.kneel.Standard(_Image.state.temple_Block.idle);
		Temple_Block();

		Taiko__Idle(_Image.state.taiko.idle);
		Taiko__Hit__Arm_Right(_Image.state.taiko.dong[0]);
		Taiko__Hit__Arm_Left (_Image.state.taiko.dong[1]);
		Taiko__Hit__Arm_Right(_Image.state.taiko.ka  [0]);
		Taiko__Hit__Arm_Left (_Image.state.taiko.ka  [1]);
	}

	void Piano__Front()
	{
		for(int i = 0; i < _Image.state.piano.front.Length; i++)
		{
			Piano__Front_(_Image.state.piano.front[i]);
		}
	}

	/// <summary>
	/// Both arms from backs with 4,2,3,1,5,0, the same arguments as the drum-kit base layout.
	/// </summary>
	void Piano__Front_(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
		image.Init__State__Arm_Left (Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
	}

	void Piano__Side()
	{
		for(int i = 0; i < _Image.state.piano.side.Length; i++)
		{
			special.tile.sit_Side.Action_(_Image.state.piano.side[i]);
		}
	}

	/// <summary>
	/// right and left are walked with one index, so left needs at least as many entries as right or
	/// the loop throws IndexOutOfRangeException.
	/// </summary>
	void Vibraphone__Action()
	{
		for(int i = 0; i < _Image.state.vibraphone.right.Length; i++)
		{
			Drum_Kit__Standard(_Image.state.vibraphone.right[i]);
			Drum_Kit__Standard(_Image.state.vibraphone.left [i]);
		}
	}

	void Drum_Kit__Arm_Right__Standard(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
	}

	/// <summary>
	/// Raised layout one is written slot by slot: upper parts from backs[4] and backs[5], and the
	/// lower parts, sleeve and hand from fronts.
	/// </summary>
	void Drum_Kit__Arm_Right__Up_1(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs [4]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back	, image._arm.depth.backs [5]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.fronts[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back	, image._arm.depth.fronts[0]);
		Set(ref chr._images[Image_State].depth.arm.right.sleeve		, image._arm.depth.fronts[5]);
		Set(ref chr._images[Image_State].depth.arm.right.hand		, image._arm.depth.fronts[2]);
	}

	/// <summary>
	/// Raised layout two uses the shared helper with backs and 3,1,2,0,5,4, the same arguments as
	/// the taiko hit.
	/// </summary>
	void Drum_Kit__Arm_Right__Up_2(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
	}

	void Drum_Kit__Arm_Left__Standard(int Image_State)
	{
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 4, 2, 3, 1, 5, 0);
	}

	void Drum_Kit__Arm_Left__Up_1(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.left.upper.front	, image._arm.depth.backs [4]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back	, image._arm.depth.backs [5]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front	, image._arm.depth.fronts[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back	, image._arm.depth.fronts[0]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve		, image._arm.depth.fronts[5]);
		Set(ref chr._images[Image_State].depth.arm.left.hand		, image._arm.depth.fronts[2]);
	}

	void Drum_Kit__Arm_Left__Up_2(int Image_State)
	{
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
	}

	/// <summary>
	/// Base layout for both arms. The four combinations below each replace one arm with a raised
	/// layout and keep the other at the base.
	/// </summary>
	void Drum_Kit__Standard(int Image_State)
	{
		Drum_Kit__Arm_Right__Standard(Image_State);
		Drum_Kit__Arm_Left__Standard (Image_State);
	}

	void Drum_Kit__Arm_Right__1(int Image_State)
	{
		Drum_Kit__Arm_Right__Up_1	 (Image_State);
		Drum_Kit__Arm_Left__Standard(Image_State);
	}

	void Drum_Kit__Arm_Right__2(int Image_State)
	{
		Drum_Kit__Arm_Right__Up_2	(Image_State);
		Drum_Kit__Arm_Left__Standard(Image_State);
	}

	void Drum_Kit__Arm_Left__1(int Image_State)
	{
		Drum_Kit__Arm_Right__Standard(Image_State);
		Drum_Kit__Arm_Left__Up_1	 (Image_State);
	}

	void Drum_Kit__Arm_Left__2(int Image_State)
	{
		Drum_Kit__Arm_Right__Standard(Image_State);
		Drum_Kit__Arm_Left__Up_2	 (Image_State);
	}

	void Temple_Block()
	{
		for(int i = 0; i < _Image.state.temple_Block.hit.Length; i++)
		{
			Temple_Block_(_Image.state.temple_Block.hit[i]);
		}
	}

	/// <summary>
	/// The right arm comes from middles and the right leg from the middle leg and foot tables. The
	/// idle temple block state is handled by kneel.Standard instead.
	/// </summary>
	void Temple_Block_(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 4, 2, 3, 1, 5, 0);

		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.front, _Image._depth.back);
	}

	/// <summary>
	/// Every taiko state gets this same leg setup: both legs from the backs leg table and
	/// back.fronts foot table.
	/// </summary>
	void Taiko__Leg(int Image_State)
	{
		image.Init__State__Leg_Right(Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
		image.Init__State__Leg_Left (Image_State, image._leg.depth.backs, image._foot.depth.back.fronts, _Image._depth.front, _Image._depth.back);
	}

	/// <summary>
	/// Ready layout, identical to the arm layout in Sit_Back__Standard: parts from backs, sleeve
	/// middles[5], hand middles[0].
	/// </summary>
	void Taiko__Arm_Right__Ready(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs [3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back	, image._arm.depth.backs [1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs [2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back	, image._arm.depth.backs [0]);
		Set(ref chr._images[Image_State].depth.arm.right.sleeve		, image._arm.depth.middles[5]);
		Set(ref chr._images[Image_State].depth.arm.right.hand		, image._arm.depth.middles[0]);
	}

	void Taiko__Arm_Right__Hit(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
	}

	void Taiko__Arm_Left__Ready(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.left.upper.front	, image._arm.depth.backs [3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back	, image._arm.depth.backs [1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front	, image._arm.depth.backs [2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back	, image._arm.depth.backs [0]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve		, image._arm.depth.middles[5]);
		Set(ref chr._images[Image_State].depth.arm.left.hand		, image._arm.depth.middles[0]);
	}

	void Taiko__Arm_Left__Hit(int Image_State)
	{
		image.Init__State__Arm_Left(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
	}

	/// <summary>
	/// Idle puts both arms in the same arguments as the hit layout. The hit poses differ by
	/// switching the other arm to the ready layout.
	/// </summary>
	void Taiko__Idle(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);
		image.Init__State__Arm_Left (Image_State, image._arm.depth.backs, 3, 1, 2, 0, 5, 4);

		Taiko__Leg(Image_State);
	}

	/// <summary>
	/// The right arm strikes while the left arm waits in the ready layout; Taiko__Hit__Arm_Left
	/// mirrors this.
	/// </summary>
	void Taiko__Hit__Arm_Right(int Image_State)
	{
		Taiko__Arm_Right__Hit  (Image_State);
		Taiko__Arm_Left__Ready (Image_State);
		Taiko__Leg				 (Image_State);
	}

	void Taiko__Hit__Arm_Left (int Image_State)
	{
		Taiko__Arm_Right__Ready(Image_State);
		Taiko__Arm_Left__Hit   (Image_State);
		Taiko__Leg				 (Image_State);
	}
}
