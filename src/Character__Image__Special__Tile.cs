/*
 * Sets up image depth entries for tile-bound poses: sitting, kneeling, sleeping, defecating,
 * swinging, hiding, riding the tourist train and playing instruments. Init first runs the
 * sit_Side, sit_Front and kneel components, then reuses their Idle methods for most defecate,
 * swing and hide states. Poses those components don't cover are configured here, either through
 * image's arm and leg setup helpers or by writing single chr._images slots with Set.
 * instrument.Init runs last, after kneel and sit_Side have been initialised, because the
 * instrument setup calls into both through special.tile.
 */
using UnityEngine;

public class Character__Image__Special__Tile: MyBehaviour
{
	public Manager							mag;
	public Character__Manager				chr;
	public Character__Image					image;
	public Character__Image__Special__Tile__Sit_Side		sit_Side;
	public Character__Image__Special__Tile__Sit_Front		sit_Front;
	public Character__Image__Special__Tile__Kneel			kneel;
	public Character__Image__Special__Tile__Instrument		instrument;

	public void Init()
	{
		sit_Side.Init();
		sit_Front.Init();

		Sit_Back__Standard(_Image.state.sit.back.standard);

		kneel.Init();

		Sleep__Side__Action();

		sit_Side.Idle(_Image.state.defecate.side.piss	);
		sit_Side.Idle(_Image.state.defecate.side.action	);

		// The side defecate end state uses Side_Jump's arm layout, while the surrounding side
		// defecate states use sit_Side.Idle.
		Side_Jump(_Image.state.defecate.side.end);

		sit_Side.Idle(_Image.state.defecate.side.tissue.up);
		sit_Side.Idle(_Image.state.defecate.side.tissue.down);
		sit_Side.Idle(_Image.state.defecate.side.tissue.drop);

		sit_Front.Idle(_Image.state.defecate.front.piss	);
		sit_Front.Idle(_Image.state.defecate.front.action);
		sit_Front.Idle(_Image.state.defecate.front.end	);

		// Front tissue states get a full layout for both arms and both legs, instead of the
		// sit_Front.Idle used for the other front defecate states.
		Defecate__Front__Tissue(_Image.state.defecate.front.tissue.up);
		Defecate__Front__Tissue(_Image.state.defecate.front.tissue.down);
		Defecate__Front__Tissue(_Image.state.defecate.front.tissue.drop);

		Swing();

		// Climbing into a hiding spot reuses the standard interact climb setup.
		image.standard.interact.Climb__Move_(_Image.state.hide.climb);

		sit_Front.Idle(_Image.state.hide.ready);

		Tourist_Train(_Image.state.tourist_Train.standard);
		Tourist_Train__Action();

		instrument.Init();
	}

	/// <summary>
	/// Right arm from middles with 3,1,2,0,5,4, the same arguments used by the tourist-train
	/// states.
	/// </summary>
	void Side_Jump(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 5, 4);
	}

	/// <summary>
	/// Both arms get an identical layout: upper and lower parts from backs[3],[1],[2],[0], with
	/// sleeve middles[5] and hand middles[0].
	/// </summary>
	void Sit_Back__Standard(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back	, image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back	, image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.right.sleeve		, image._arm.depth.middles[5]);
		Set(ref chr._images[Image_State].depth.arm.right.hand		, image._arm.depth.middles[0]);

		Set(ref chr._images[Image_State].depth.arm.left.upper.front	, image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back	, image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front	, image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back	, image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve		, image._arm.depth.middles[5]);
		Set(ref chr._images[Image_State].depth.arm.left.hand		, image._arm.depth.middles[0]);
	}

	void Sleep__Side__Action()
	{
		for(int i = 0; i < _Image.state.sleep.side.action.Length; i++)
		{
			Sleep__Side__Action_(_Image.state.sleep.side.action[i]);
		}
	}

	/// <summary>
	/// The upper and lower arm parts always come from the tiles table. The sleeve comes from tiles
	/// only for the first action state and from middles otherwise. The test compares state values,
	/// not loop positions, so any later entry equal to action[0] also takes the tiles branch.
	/// </summary>
	void Sleep__Side__Action_(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.tiles[3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back , image._arm.depth.tiles[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.tiles[2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back , image._arm.depth.tiles[0]);

		if(Image_State == _Image.state.sleep.side.action[0])
		{
			Set(ref chr._images[Image_State].depth.arm.right.sleeve	, image._arm.depth.tiles	[5]);
			Set(ref chr._images[Image_State].depth.arm.right.hand	, image._arm.depth.middles	[0]);
		}
		else
		{
			Set(ref chr._images[Image_State].depth.arm.right.sleeve	, image._arm.depth.middles	[5]);
			Set(ref chr._images[Image_State].depth.arm.right.hand	, image._arm.depth.middles	[0]);
		}
	}

	void Defecate__Side__Piss(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 5, 4);
	}

	/// <summary>
	/// The right arm matches Sit_Back__Standard. The left arm takes its upper part from
	/// backs[1]/[0] and its lower part from middles[4]/[3]. Both legs pass _depth.back for both
	/// depth arguments.
	/// </summary>
	void Defecate__Front__Tissue(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back	, image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back	, image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.right.sleeve		, image._arm.depth.middles[5]);
		Set(ref chr._images[Image_State].depth.arm.right.hand		, image._arm.depth.middles[0]);

		Set(ref chr._images[Image_State].depth.arm.left.upper.front	, image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back	, image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front	, image._arm.depth.middles[4]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back	, image._arm.depth.middles[3]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve		, image._arm.depth.middles[5]);
		Set(ref chr._images[Image_State].depth.arm.left.hand		, image._arm.depth.middles[0]);

		image.Init__State__Leg_Right(Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
		image.Init__State__Leg_Left (Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
	}

	/// <summary>
	/// Each swing state gets the plain sit_Front idle layout.
	/// </summary>
	void Swing()
	{
		for(int i = 0; i < _Image.state.swing.Length; i++)
		{
			sit_Front.Idle(_Image.state.swing[i]);
		}
	}

	/// <summary>
	/// Passes the loop position along so the first action frame can be told apart from the rest.
	/// </summary>
	void Tourist_Train__Action()
	{
		for(int i = 0; i < _Image.state.tourist_Train.action.Length; i++)
		{
			Tourist_Train__Action_(_Image.state.tourist_Train.action[i], i);
		}
	}

	/// <summary>
	/// Only position 0 swaps the last two left-arm indices to 4,5; every other frame uses the right
	/// arm's 5,4 order. The branch tests position, unlike Sleep__Side__Action_, which compares
	/// state values.
	/// </summary>
	void Tourist_Train__Action_(int Image_State, int I)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 5, 4);

		if(I == 0)
		{
			image.Init__State__Arm_Left(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 4, 5);
		}
		else
		{
			image.Init__State__Arm_Left(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 5, 4);
		}
	}

	/// <summary>
	/// Both arms use one layout, the same as the non-first action frames.
	/// </summary>
	void Tourist_Train(int Image_State)
	{
		image.Init__State__Arm_Right(Image_State, image._arm.depth.middles, 3, 1, 2, 0, 5, 4);
		image.Init__State__Arm_Left (Image_State, image._arm.depth.middles, 3, 1, 2, 0, 5, 4);
	}
}
