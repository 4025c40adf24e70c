/*
 * Sets draw-depth values for a character's kneeling and kowtow image states. Init walks a fixed
 * list of states and, for each one, writes arm, leg and foot depth entries into chr._images. It
 * does this through image.Init__State__Arm_Right/Left, image.Init__State__Leg_Right or direct Set
 * calls. A pose method writes only the parts it names. Where two calls touch the same state, the
 * later call decides the parts they share and the earlier call's values survive for the rest.
 * Every state gets its leg from Leg, except kowtow, which uses the back foot table.
 */
using UnityEngine;

public class Character__Image__Special__Tile__Kneel : MyBehaviour
{
	public Manager       mag;
	/// <summary>
	/// chr owns the per-state records in _images that every method here writes into. image supplies
	/// the depth tables (_arm, _leg, _foot) and the Init__State__ helpers that fill them.
	/// </summary>
	public Character__Manager chr;
	public Character__Image  image;
	#region 初始化
	/// <summary>
	/// Each call targets fixed state indices taken from _Image.state. Running Init again writes the
	/// same values again, because no step reads a value that an earlier step wrote.
	/// </summary>
	public void Init()
	{
		 Standard                  (_Image.state.kneel.standard);

		Sleep                      ();
		Action                     ();

		// Both clapping calls take the same array. Start covers every entry except the final one,
		// and End writes the entry chosen by Last.
		Clapping__Start            (_Image.state.kneel.clapping);
		Clapping__End              (_Image.state.kneel.clapping);

		Rock_Paper_Scissors__Ready ();
		// Drink gives the three rock/paper/scissors states their left arm depths. It runs before
		// Rock_Paper_Scissors__Action, whose right arm order then replaces Drink's.
		Drink                      (_Image.state.kneel.rock_Paper_Scissors           .rock              );
		Drink                      (_Image.state.kneel.rock_Paper_Scissors           .paper             );
		Drink                      (_Image.state.kneel.rock_Paper_Scissors           .scissors          );
		Rock_Paper_Scissors__Action(_Image.state.kneel.rock_Paper_Scissors.rock    );
		Rock_Paper_Scissors__Action(_Image.state.kneel.rock_Paper_Scissors.paper   );
		Rock_Paper_Scissors__Action(_Image.state.kneel.rock_Paper_Scissors.scissors);

		Standard                   (_Image.state.kneel.smell_Flower);

		Drink                      (_Image.state.kneel.drink.standard.ready           );
		Drink                      (_Image.state.kneel.drink.standard.action          );
		Drink                      (_Image.state.kneel.drink.clink   .ready           );
		// clink.action is an array, so it has its own loop instead of a single Drink call like its
		// neighbours.
		Drink__Clink__Action       ();
		Drink                      (_Image.state.kneel.sneeze        .ready           );
		Drink                      (_Image.state.kneel.sneeze        .action          );
		Drink                      (_Image.state.kneel.sneeze        .end.up          );
		Drink                      (_Image.state.kneel.sneeze        .end.down        );
		Drink                      (_Image.state.kneel.blow_Bubble   .ready           );
		Drink                      (_Image.state.kneel.blow_Bubble   .action          );
		Drink                      (_Image.state.kneel.sneeze        .ready           );
		Drink                      (_Image.state.kneel.sneeze        .ready           );

		Umberlla                   (_Image.state.kneel.umberlla);

		Whistle                    ();

		Slash__Ready               (_Image.state.kneel.slash.ready );
		Slash__Action              (_Image.state.kneel.slash.action);
		Slash__Action              (_Image.state.kneel.slash.end   );

		Gun_Shoot                  (_Image.state.kneel.gun_Shoot.shoot);
		Gun_Shoot                  (_Image.state.kneel.gun_Shoot.end  );

		// The kowtow states come from _Image.state.kowtow rather than kneel, but they are set up
		// here alongside the kneeling states.
		Kowtow                     (_Image.state.kowtow.standard);
		Kowtow                     (_Image.state.kowtow.action );
	}
	#endregion

	/// <summary>
	/// Writes only the right leg and foot of a state. Leg depths come from the backs table and foot
	/// depths from _foot.depth.middle.fronts, and _depth.front and _depth.back are passed straight
	/// through.
	/// </summary>
	private void Leg(int Image_State)
	{
		image.Init__State__Leg_Right(
			Image_State,
			image._leg.depth.backs,
			image._foot.depth.middle.fronts,
			_Image._depth.front,
			_Image._depth.back
		);
	}

	#region 站立
	/// <summary>
	/// This is the default kneeling layout: the right arm from the middles table with indices
	/// 3,1,2,0 then 5,4, plus the right leg. Sleep, smell_Flower and Umberlla all build on it.
	/// </summary>
	public
	void Standard(int Image_State)
	{
		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.middles,
			3, 1, 2, 0,
			5, 4
		);

		Leg(Image_State);
	}
	#endregion

	#region 睡眠
	private
	void Sleep()
	{
		for (int a = 0; a < _Image.state.kneel.sleep.Length; a++)
		{
			Standard(_Image.state.kneel.sleep[a]);
		}
	}
	#endregion

	#region 行动
	/// <summary>
	/// Passes each entry's position along so that Action_ can treat the first entry differently
	/// from the rest.
	/// </summary>
	private
	void Action()
	{
		for (int a = 0; a < _Image.state.kneel.action.Length; a++)
		{
			Action_(_Image.state.kneel.action[a], a);
		}
	}

	private
	void Action_(int Image_State, int I)
	{
		// The four right-arm pieces always come from backs. Only the sleeve depends on position.
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back , image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back , image._arm.depth.backs[0]);

		// The first action state (I == 0) puts the sleeve at backs[5], and every later one uses
		// middles[5]. The hand is middles[0] either way.
		if (I == 0)
		{
			Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.backs[5]);
			Set(ref chr._images[Image_State].depth.arm.right.hand  , image._arm.depth.middles[0]);
		}
		else
		{
			Set(ref chr._images[Image_State].depth.arm.right.sleeve, image._arm.depth.middles[5]);
			Set(ref chr._images[Image_State].depth.arm.right.hand  , image._arm.depth.middles[0]);
		}

		Leg(Image_State);
	}
	#endregion

	#region 鼓掌
	private
	void Clapping__Start(int[] Image_States)
	{
		// Stops one short of the end, so an empty or one-element array writes nothing here.
		for (int a = 0; a < Image_States.Length - 1; a++)
		{
			Clapping__Start_(Image_States[a]);
		}
	}

	private
	void Clapping__Start_(int Image_State)
	{
		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.middles,
			3, 1, 2, 0,
			4, 5
		);

		Leg(Image_State);
	}

	private
	void Clapping__End(int[] Image_States)
	{
		// The entry picked by Last gets its own pattern, 4,2,3,1 then 5,0, instead of the start
		// pattern 3,1,2,0 then 4,5.
		int    Image_State = Image_States[Last(Image_States.Length)];

		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.middles,
			4, 2, 3, 1,
			5, 0
		);

		Leg(Image_State); 
	}
	#endregion

	#region 石头剪刀布
	private
	void Rock_Paper_Scissors__Ready()
	{
		for (int a = 0; a < _Image.state.kneel.rock_Paper_Scissors.ready.Length; a++)
		{
			 // Ready states take the full Drink layout: both arms and the leg.
			 Drink(_Image.state.kneel.rock_Paper_Scissors.ready[a]);
		}
	}

	private
	void Rock_Paper_Scissors__Action(int Image_State)
	{
		// Differs from Drink's right arm only in the first four indices (1,0,3,2 instead of
		// 3,1,2,0). The left arm Drink wrote earlier is left in place.
		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.middles,
			1, 0, 3, 2,
			5, 4
		);

		Leg(Image_State);
	}
	#endregion

	#region 喝
	private
	void Drink(int Image_State)
	{
		// Sets both arms. The right arm comes from middles. The left comes from backs with the
		// last two indices swapped (4,5 instead of 5,4).
		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.middles,
			3, 1, 2, 0,
			5, 4
		);

		image.Init__State__Arm_Left(
			Image_State,
			image._arm.depth.backs,
			3, 1, 2, 0,
			4, 5
		);

		Leg(Image_State);
	}

	private
	void Drink__Clink__Action()
	{
		for (int a = 0; a < _Image.state.kneel.drink.clink.action.Length; a++)
		{
			 Drink(_Image.state.kneel.drink.clink.action[a]);
		}
	}
	#endregion
	
	private
	void Umberlla(int Image_State)
	{
		// Standard supplies the right arm and leg. The left arm, which Standard never writes, is
		// then added from backs.
		Standard(Image_State);

		image.Init__State__Arm_Left(
			Image_State,
			image._arm.depth.backs,
			3, 1, 2, 0,
			5, 4
		);
	}

	#region 吹口哨
	void Whistle()
	{
		int Image_State = _Image.state.kneel.whistle;

		// Uses the same index pattern as Clapping__End but draws from the backs table instead of
		// middles.
		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.backs,
			4, 2, 3, 1,
			5, 0
		);

		Leg(Image_State);
	}
	#endregion

	#region 动刀
	void Slash__Ready(int Image_State)
	{
		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.middles,
			4, 2, 3, 1,
			5, 0
		);

		// The left arm uses the same 4,2,3,1 then 5,0 pattern as the right arm, but from backs.
		image.Init__State__Arm_Left(
			Image_State,
			image._arm.depth.backs,
			4, 2, 3, 1,
			5, 0
		);

		Leg(Image_State);
	}

	void Slash__Action(int Image_State)
	{
		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.middles,
			3, 1, 2, 0,
			5, 4
		);

		// The left arm is written piece by piece so the hand can come from the tiles table. No
		// other method in this class reads that table. The sleeve is not written here.
		Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back , image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back , image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.left.hand       , image._arm.depth.tiles[0]);

		Leg(Image_State);
	}
	#endregion

	#region 开枪
	void Gun_Shoot(int Image_State)
	{
		// The right arm swaps the second and fourth indices (3,0,2,1) compared with the usual
		// 3,1,2,0.
		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.middles,
			3, 0, 2, 1,
			5, 4
		);

		image.Init__State__Arm_Left(
			Image_State,
			image._arm.depth.backs,
			3, 1, 2, 0,
			5, 4
		);

		Leg(Image_State);
	}
	#endregion
	
	private
	void Kowtow(int Image_State)
	{
		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.middles,
			3, 1, 2, 0,
			5, 4
		);

		// The same call as Leg, except that the foot depths come from _foot.depth.back.fronts
		// instead of the middle table.
		image.Init__State__Leg_Right(
			Image_State,
			image._leg.depth.backs,
			image._foot.depth.back.fronts,
			_Image._depth.front,
			_Image._depth.back
		);
	}
}
