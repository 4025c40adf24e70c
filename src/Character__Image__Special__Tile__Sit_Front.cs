/*
 * Sets draw-depth values for the character's front-facing sitting image states. Init walks a fixed
 * list of sit.front states and writes arm, leg and foot depth entries for each one into
 * chr._images. Arm_Right and Arm_Left hold the baseline arm layout: four pieces from backs, the
 * sleeve at fronts[5] and the hand at fronts[0]. Leg writes both legs from the middles table. The
 * pose methods either call these helpers or write the same slots with their own values, and the
 * last write to a slot decides its value. Every pose writes both arms and calls Leg.
 */
using UnityEngine;

public class Character__Image__Special__Tile__Sit_Front : MyBehaviour
{
	public Manager       mag;
	/// <summary>
	/// chr owns the per-state records in _images that every method here writes into. image supplies
	/// the depth tables and the Init__State__ helpers.
	/// </summary>
	public Character__Manager chr;
	public Character__Image  image;
	#region 初始化
	/// <summary>
	/// Each call writes fixed states from _Image.state.sit.front. Many states (standard idle and
	/// jump, smell_Flower, sneeze.ready, umberlla, blow_Bubble.ready and the rock/paper/scissors
	/// ready states) simply take the Idle layout.
	/// </summary>
	public void Init()
	{
		Idle                       (_Image.state.sit.front.standard   .idle           );
		Idle                       (_Image.state.sit.front.standard   .jump           );

		Action                     ();

		Kiss                       (_Image.state.sit.front.kiss.action);
		Kiss                       (_Image.state.sit.front.kiss.end   );

		// Both clapping calls share one array. Start always reads entries 0 to 2, and End reads
		// entry 3 onward. An array with fewer than three entries makes Start throw
		// IndexOutOfRangeException.
		Clapping__Start            (_Image.state.sit.front.clapping);
		Clapping__End              (_Image.state.sit.front.clapping);

		Rock_Paper_Scissors__Ready ();
		Rock_Paper_Scissors__Action(_Image.state.sit.front.rock_Paper_Scissors.rock    );
		Rock_Paper_Scissors__Action(_Image.state.sit.front.rock_Paper_Scissors.paper   );
		Rock_Paper_Scissors__Action(_Image.state.sit.front.rock_Paper_Scissors.scissors);

		Idle                       (_Image.state.sit.front.smell_Flower);

		Drink                      (_Image.state.sit.front.drink.standard.ready     );
		Drink                      (_Image.state.sit.front.drink.standard.action    );
		Drink                      (_Image.state.sit.front.drink.clink   .ready     );
		Drink                      (_Image.state.sit.front.drink.clink   .action    );
		Idle                       (_Image.state.sit.front.sneeze.ready               );
		// The sneeze action has its own layout. The five sneeze end states all go through Sneeze,
		// which forwards to Drink.
		Sneeze__Action             (_Image.state.sit.front.sneeze.action              );
		Sneeze                     (_Image.state.sit.front.sneeze.end.middle          );
		Sneeze                     (_Image.state.sit.front.sneeze.end.left            );
		Sneeze                     (_Image.state.sit.front.sneeze.end.right           );
		Sneeze                     (_Image.state.sit.front.sneeze.end.up              );
		Sneeze                     (_Image.state.sit.front.sneeze.end.down            );

		Idle                       (_Image.state.sit.front.umberlla);

		Idle                       (_Image.state.sit.front.blow_Bubble.ready );
		// Blow_Bubble__Action writes both arms with the default layout and the legs.
		Blow_Bubble__Action        (_Image.state.sit.front.blow_Bubble.action);

		Whistle                    ();

		// The slash ready, action and end states all get the same layout.
		Slash                      (_Image.state.sit.front.slash.ready );
		Slash                      (_Image.state.sit.front.slash.action);
		Slash                      (_Image.state.sit.front.slash.end   );

		Gun_Shoot                  (_Image.state.sit.front.gun_Shoot.shoot);
		Gun_Shoot                  (_Image.state.sit.front.gun_Shoot.end  );
	}
	#endregion

	#region 显示
	/// <summary>
	/// Baseline right arm: upper and lower pieces from backs at indices 3,1,2,0, with sleeve and
	/// hand from fronts at 5 and 0. Other poses call it first and then overwrite single slots.
	/// </summary>
	private
	void Arm_Right(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs [3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back , image._arm.depth.backs [1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs [2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back , image._arm.depth.backs [0]);
		Set(ref chr._images[Image_State].depth.arm.right.sleeve     , image._arm.depth.fronts[5]);
		Set(ref chr._images[Image_State].depth.arm.right.hand       , image._arm.depth.fronts[0]);
	}

	/// <summary>
	/// Mirror of Arm_Right for the left arm, using the same tables and indices.
	/// </summary>
	private
	void Arm_Left(int Image_State)
	{
		Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs [3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back , image._arm.depth.backs [1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs [2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back , image._arm.depth.backs [0]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve     , image._arm.depth.fronts[5]);
		Set(ref chr._images[Image_State].depth.arm.left.hand       , image._arm.depth.fronts[0]);
	}

	/// <summary>
	/// Writes both legs from the middles leg table and the middle foot fronts table. Right and left
	/// both get _Image._depth.back for both depth arguments.
	/// </summary>
	private
	void Leg(int Image_State)
	{
		image.Init__State__Leg_Right (Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
		image.Init__State__Leg_Left  (Image_State, image._leg.depth.middles, image._foot.depth.middle.fronts, _Image._depth.back, _Image._depth.back);
	}

	/// <summary>
	/// Default front sitting pose: both baseline arms plus legs. It is public, and Init uses it
	/// wherever a state needs no special arm placement.
	/// </summary>
	public
	void Idle(int Image_State)
	{
		Arm_Right(Image_State);
		Arm_Left (Image_State);
		Leg      (Image_State);
	}
	#endregion

	#region 行动
	private
	void Action()
	{
		for (int a = 0; a < _Image.state.sit.front.standard.action.Length; a++)
		{
			Action_(_Image.state.sit.front.standard.action[a]);
		}
	}

	private
	void Action_(int Image_State)
	{
		Arm_Right(Image_State);
		// These four left-arm pieces repeat Arm_Left's values. Only the sleeve below varies
		// between action states.
		Set      (ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs [3]);
		Set      (ref chr._images[Image_State].depth.arm.left.upper.back , image._arm.depth.backs [1]);
		Set      (ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs [2]);
		Set      (ref chr._images[Image_State].depth.arm.left.lower.back , image._arm.depth.backs [0]);
		// The branch is chosen by value, not by position. Any state equal to action[0] puts the
		// left sleeve at backs[5], and every other action state keeps it at fronts[5]. For
		// example, with action = {40, 41}, state 40 gets backs[5] and 41 gets fronts[5]. The hand
		// is fronts[0] in both branches.
		if (Image_State == _Image.state.sit.front.standard.action[0])
		{
			Set  (ref chr._images[Image_State].depth.arm.left.sleeve     , image._arm.depth.backs [5]);
			Set  (ref chr._images[Image_State].depth.arm.left.hand       , image._arm.depth.fronts[0]);
		}
		else
		{
			Set  (ref chr._images[Image_State].depth.arm.left.sleeve     , image._arm.depth.fronts[5]);
			Set  (ref chr._images[Image_State].depth.arm.left.hand       , image._arm.depth.fronts[0]);
		}
		Leg      (Image_State);
	}
	#endregion

	#region 亲嘴
	private
	void Kiss(int Image_State)
	{
		// The right-arm pieces match Arm_Right, but the sleeve and hand come from middles (5 and
		// 0) instead of fronts.
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs [3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back , image._arm.depth.backs [1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs [2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back , image._arm.depth.backs [0]);
		Set(ref chr._images[Image_State].depth.arm.right.sleeve     , image._arm.depth.middles[5]);
		Set(ref chr._images[Image_State].depth.arm.right.hand       , image._arm.depth.middles[0]);

		// The left arm spans two tables. The upper pieces are backs[1] and backs[0], the lower
		// pieces are middles[4] and middles[3], and the sleeve and hand are middles[5] and
		// middles[0].
		Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back , image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.middles [4]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back , image._arm.depth.middles [3]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve     , image._arm.depth.middles[5]);
		Set(ref chr._images[Image_State].depth.arm.left.hand       , image._arm.depth.middles[0]);

		Leg(Image_State);
	}
	#endregion

	#region 鼓掌
	private
	void Clapping__Start(int[] Image_States)
	{
		// Fixed to the first three entries whatever the array length. Entries from 3 onward are
		// left to Clapping__End.
		for (int a = 0; a < 3; a++)
		{
			Clapping__Start_(Image_States[a]);
		}
	}

	private
	void Clapping__Start_(int Image_State)
	{
		Arm_Right(Image_State);
		Arm_Left (Image_State);
		Leg      (Image_State);
	}

	private
	void Clapping__End(int[] Image_States)
	{
		// Starts at 3, so it covers exactly the entries Clapping__Start skipped. With five entries
		// it writes entries 3 and 4. With three entries it writes nothing.
		for (int a = 3; a < Image_States.Length; a++)
		{
			Clapping__End_(Image_States[a]);
		}
	}

	private
	void Clapping__End_(int Image_State)
	{
		// Both arms share one layout. The upper pieces come from backs (1, 0), and the lower
		// pieces, sleeve and hand come from fronts (1, 0, 3, 2).
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs [1]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back , image._arm.depth.backs [0]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.fronts[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back , image._arm.depth.fronts[0]);
		Set(ref chr._images[Image_State].depth.arm.right.sleeve     , image._arm.depth.fronts[3]);
		Set(ref chr._images[Image_State].depth.arm.right.hand       , image._arm.depth.fronts[2]);

		Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs [1]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back , image._arm.depth.backs [0]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.fronts[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back , image._arm.depth.fronts[0]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve     , image._arm.depth.fronts[3]);
		Set(ref chr._images[Image_State].depth.arm.left.hand       , image._arm.depth.fronts[2]);

		Leg(Image_State);
	}
	#endregion
	
	#region 石头剪刀布
	private
	void Rock_Paper_Scissors__Ready()
	{
		for (int a = 0; a < _Image.state.sit.front.rock_Paper_Scissors.ready.Length; a++)
		{
			 // Ready states take the plain Idle layout. Only the rock, paper and scissors states
			 // get the special left arm below.
			 Idle(_Image.state.sit.front.rock_Paper_Scissors.ready[a]);
		}
	}

	private
	void Rock_Paper_Scissors__Action(int Image_State)
	{
		// Baseline right arm, then the left arm through the helper from backs with the index
		// pattern 3,1,2,0 then 4,5.
		Arm_Right(Image_State);
		image.Init__State__Arm_Left(
			Image_State,
			image._arm.depth.backs,
			3, 1, 2, 0,
			4, 5
		);
		Leg      (Image_State);
	}
	#endregion

	#region 喝
	private
	void Drink(int Image_State)
	{
		// The left arm below equals Arm_Left except the sleeve, which moves from fronts[5] to
		// backs[5]. Sneeze forwards here, so changing Drink also changes the five sneeze end
		// states.
		Arm_Right(Image_State);

		Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs [3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back , image._arm.depth.backs [1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs [2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back , image._arm.depth.backs [0]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve     , image._arm.depth.backs [5]);
		Set(ref chr._images[Image_State].depth.arm.left.hand       , image._arm.depth.fronts[0]);

		Leg      (Image_State);
	}
	#endregion

	#region 打喷嚏
	private
	void Sneeze__Action(int Image_State)
	{
		// The right arm differs from Arm_Right by taking the sleeve from backs[5] and the hand
		// from middles[0]. The left arm matches Drink's.
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs [3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back , image._arm.depth.backs [1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs [2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back , image._arm.depth.backs [0]);
		Set(ref chr._images[Image_State].depth.arm.right.sleeve     , image._arm.depth.backs [5]);
		Set(ref chr._images[Image_State].depth.arm.right.hand       , image._arm.depth.middles[0]);

		Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs [3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back , image._arm.depth.backs [1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs [2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back , image._arm.depth.backs [0]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve     , image._arm.depth.backs [5]);
		Set(ref chr._images[Image_State].depth.arm.left.hand       , image._arm.depth.fronts[0]);

		Leg      (Image_State);
	}

	private
	void Sneeze(int Image_State)
	{
		// Kept as its own entry point, but it produces exactly Drink's layout.
		Drink(Image_State);
	}
	#endregion

	#region 吹泡泡
	private
	void Blow_Bubble__Action(int Image_State)
	{
		Arm_Right(Image_State);
		Arm_Left (Image_State);
		Leg      (Image_State);
	}
	#endregion

	#region 吹口哨
	void Whistle()
	{
		int Image_State = _Image.state.sit.front.whistle;

		Arm_Right(Image_State);
		// The left arm comes from the fronts table with the pattern 1,0,3,2 then 4,5. It is the
		// only helper-built left arm in this class that reads fronts.
		image.Init__State__Arm_Left(
			Image_State,
			image._arm.depth.fronts,
			1, 0, 3, 2,
			4, 5
		);
		Leg(Image_State);
	}
	#endregion

	#region 动刀
	private
	void Slash(int Image_State)
	{
		// The right-arm pieces come from middles and the hand from fronts[0]. The right sleeve is
		// not written, so it keeps whatever value the state already held.
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.middles[3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back , image._arm.depth.middles[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.middles[2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back , image._arm.depth.middles[0]);
		Set(ref chr._images[Image_State].depth.arm.right.hand       , image._arm.depth.fronts[0]);

		image.Init__State__Arm_Left(
			Image_State,
			image._arm.depth.backs,
			3, 1, 2, 0,
			5, 4
		);
		Leg      (Image_State);
	}
	#endregion

	#region 开枪
	private
	void Gun_Shoot(int Image_State)
	{
		// The right arm matches Arm_Right except for the sleeve at fronts[1]. The left arm matches
		// Drink's except for the sleeve at backs[4].
		Set(ref chr._images[Image_State].depth.arm.right.upper.front, image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.right.upper.back , image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.front, image._arm.depth.backs[2]);
		Set(ref chr._images[Image_State].depth.arm.right.lower.back , image._arm.depth.backs[0]);
		Set(ref chr._images[Image_State].depth.arm.right.sleeve     , image._arm.depth.fronts[1]);
		Set(ref chr._images[Image_State].depth.arm.right.hand       , image._arm.depth.fronts[0]);

		Set(ref chr._images[Image_State].depth.arm.left.upper.front, image._arm.depth.backs[3]);
		Set(ref chr._images[Image_State].depth.arm.left.upper.back , image._arm.depth.backs[1]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.front, image._arm.depth.backs [2]);
		Set(ref chr._images[Image_State].depth.arm.left.lower.back , image._arm.depth.backs [0]);
		Set(ref chr._images[Image_State].depth.arm.left.sleeve     , image._arm.depth.backs[4]);
		Set(ref chr._images[Image_State].depth.arm.left.hand       , image._arm.depth.fronts[0]);

		Leg(Image_State);
	}
	#endregion
}
