/*
 * Sets draw-depth values for the character's side-facing sitting image states. Init walks a fixed
 * list of sit.side states and writes arm and leg depth entries into chr._images. Leg writes only
 * the right leg and foot, indexing the leg and foot tables with _Image._depth.back and
 * _Image._depth.front. Idle pairs Leg with a right arm written piece by piece. Drink__Action,
 * Sneeze and Umberlla start from Idle and then add a left arm through the helper. The eat states
 * are handed off to image.standard.action.
 */
using UnityEngine;

public class Character__Image__Special__Tile__Sit_Side : MyBehaviour
{
	public Manager       mag;
	/// <summary>
	/// chr owns the per-state records in _images that every method here writes into. image supplies
	/// the depth tables, the Init__State__ helpers and the standard.action component used for
	/// eating.
	/// </summary>
	public Character__Manager chr;
	public Character__Image  image;
	#region 初始化
	public void Init()
	{
		Idle                       (_Image.state.sit.side.standard.idle);
		// Jump writes only the right arm, so the jump state gets no leg depths from this class.
		Jump                       (_Image.state.sit.side.standard.jump);

		Action();

		// Eat states go through image.standard.action. The ready state uses Stand__Side, and each
		// action entry uses Slant__Side__Hand__Front.
		image.standard.action.Stand__Side      (_Image.state.sit.side.eat.ready);
		Eat     ();

		// Both clapping calls take the same array. Start covers every entry but the final one, and
		// End writes the entry chosen by Last.
		Clapping__Start            (_Image.state.sit.side.clapping);
		Clapping__End              (_Image.state.sit.side.clapping);

		Rock_Paper_Scissors__Ready ();
		Rock_Paper_Scissors__Action(_Image.state.sit.side.rock_Paper_Scissors.rock    );
		Rock_Paper_Scissors__Action(_Image.state.sit.side.rock_Paper_Scissors.paper   );
		Rock_Paper_Scissors__Action(_Image.state.sit.side.rock_Paper_Scissors.scissors);

		Idle                       (_Image.state.sit.side.smell_Flower);

		Drink__Action              (_Image.state.sit.side.drink.standard.ready );
		Drink__Action              (_Image.state.sit.side.drink.standard.action);
		Drink__Action              (_Image.state.sit.side.drink.clink   .ready );
		Drink__Clink__Action       ();

		// Every sneeze state is built exactly like a drink state, through Drink__Action.
		Sneeze                     (_Image.state.sit.side.sneeze.ready    );
		Sneeze                     (_Image.state.sit.side.sneeze.action   );
		Sneeze                     (_Image.state.sit.side.sneeze.end.up   );
		Sneeze                     (_Image.state.sit.side.sneeze.end.down );

		Idle                       (_Image.state.sit.side.blow_Bubble.ready);

		Umberlla                   (_Image.state.sit.side.umberlla);

		Whistle                    ();

		Slash__Ready               (_Image.state.sit.side.slash.ready );
		Slash__Action              (_Image.state.sit.side.slash.action);
		Slash__Action              (_Image.state.sit.side.slash.end   );

		Gun_Shoot                  (_Image.state.sit.side.gun_Shoot.shoot);
		Gun_Shoot                  (_Image.state.sit.side.gun_Shoot.end  );
	}
	#endregion

	#region 显示
	/// <summary>
	/// Right leg only. The upper leg comes from middles and the lower leg from backs. The foot's
	/// upper and lower pieces both come from middle.fronts, at _depth.back and _depth.front
	/// respectively.
	/// </summary>
	private
	void Leg(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.leg.right.upper, image._leg.depth.middles[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.leg.right.lower, image._leg.depth.backs  [_Image._depth.front]);

		Set(ref chr._images[Image_State].depth.foot.right.upper, image._foot.depth.middle.fronts[_Image._depth.back]);
		Set(ref chr._images[Image_State].depth.foot.right.lower, image._foot.depth.middle.fronts[_Image._depth.front]);
	}

	public
	void Idle(int Image_State)
	{
		Idle__Arm_Right(Image_State);
		Leg(Image_State);
	}

	/// <summary>
	/// The four right-arm pieces come from middles at 3,1,2,0, and the sleeve and hand come from
	/// fronts at 5 and 0.
	/// </summary>
	private
	void Idle__Arm_Right(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.middles[3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back , image._arm.depth.middles[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.middles[2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back , image._arm.depth.middles[0]);
		Set(ref chr._images[Image_State].depth.arm.right.sleeve     , image._arm.depth.fronts [5]);
		Set(ref chr._images[Image_State].depth.arm.right.hand       , image._arm.depth.fronts [0]);
	}

	private
	void Jump(int Image_State)
	{
		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.middles,
			3, 1, 2, 0,
			5, 4
		);
	}

	private
	void Eat()
	{
		for (int a = 0; a < _Image.state.sit.side.eat.action.Length; a++)
		{
			image.standard.action.Slant__Side__Hand__Front(_Image.state.sit.side.eat.action[a]);
		}
	}
	#endregion

	#region 行动
	private
	void Action()
	{
		for (int a = 0; a < _Image.state.sit.side.standard.action.Length; a++)
		{
			Action_(_Image.state.sit.side.standard.action[a]);
		}
	}

	public
	void Action_(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back , image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back , image._arm.depth.backs[0]);
		// Compared by value with action[0]. That state puts the sleeve at backs[4], and all others
		// use middles[1]. The hand is middles[0] in both branches.
		if (Image_State == _Image.state.sit.side.standard.action[0])
		{
			Set(ref chr._images[Image_State].depth.arm.right.sleeve     , image._arm.depth.backs [4]);
			Set(ref chr._images[Image_State].depth.arm.right.hand       , image._arm.depth.middles[0]);
		}
		else
		{
			Set(ref chr._images[Image_State].depth.arm.right.sleeve     , image._arm.depth.middles [1]);
			Set(ref chr._images[Image_State].depth.arm.right.hand       , image._arm.depth.middles [0]);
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
		// The entry picked by Last gets the pattern 4,2,3,1 then 5,0, instead of the start pattern
		// 3,1,2,0 then 4,5.
		int    I = Image_States[Last(Image_States.Length)];
		image.Init__State__Arm_Right(
			I,
			image._arm.depth.middles,
			4, 2, 3, 1,
			5, 0
		);
		Leg(I);
	}
	#endregion
	
	#region 石头剪刀布
	private
	void Rock_Paper_Scissors__Ready()
	{
		for (int a = 0; a < _Image.state.sit.side.rock_Paper_Scissors.ready.Length; a++)
		{
			Rock_Paper_Scissors__Ready_(_Image.state.sit.side.rock_Paper_Scissors.ready[a]);
		}
	}

	/// <summary>
	/// The same as Rock_Paper_Scissors__Action, except the right arm's first four indices are
	/// 3,1,2,0 instead of 1,0,3,2.
	/// </summary>
	private
	void Rock_Paper_Scissors__Ready_(int Image_State)
	{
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
	void Rock_Paper_Scissors__Action(int Image_State)
	{
		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.middles,
			1, 0, 3, 2,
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
	#endregion

	#region 喝
	/// <summary>
	/// Idle lays down the right arm and leg, and the left arm is then added from backs with 3,1,2,0
	/// then 4,5. Umberlla differs only in ending 5,4.
	/// </summary>
	private void Drink__Action(int Image_State)
	{
		Idle(Image_State);

		image.Init__State__Arm_Left(
			Image_State,
			image._arm.depth.backs,
			3, 1, 2, 0,
			4, 5
		);
	}

	private void Drink__Clink__Action()
	{
		for (int a = 0; a < _Image.state.sit.side.drink.clink.action.Length; a++)
		{
			 Drink__Action(_Image.state.sit.side.drink.clink.action[a]);
		}
	}
	#endregion

	#region 打喷嚏
	private
	void Sneeze(int Image_State)
	{
		Drink__Action(Image_State);
	}
	#endregion

	#region 撑雨伞
	private
	void Umberlla(int Image_State)
	{
		Idle(Image_State);

		image.Init__State__Arm_Left(
			Image_State,
			image._arm.depth.backs,
			3, 1, 2, 0,
			5, 4
		);
	}
	#endregion

	#region 吹口哨
	void Whistle()
	{
		int Image_State = _Image.state.sit.side.whistle;

		// The same index pattern as Clapping__End, but read from the backs table instead of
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
	private
	void Slash__Ready(int Image_State)
	{
		// Only the right arm and leg are written for the ready state. The left arm is added only
		// in Slash__Action.
		image.Init__State__Arm_Right(
			Image_State,
			image._arm.depth.middles,
			4, 2, 3, 1,
			5, 0
		);
		Leg(Image_State);
	}

	private
	void Slash__Action(int Image_State)
	{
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
			5, 4
		);
		Leg(Image_State);
	}
	#endregion

	#region 开枪
	private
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
}
