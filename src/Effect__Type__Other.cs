/*
 * Sets up two sprite effects in Effect__Manager slots, chosen by Id, using the fixed settings held
 * in the nested _Raindrop and _Sharp objects. Raindrop and Sharp only write settings into a slot.
 * Sharp__Update then runs the sharp effect each frame through eff.effects, so Sharp must have set
 * up that Id first.
 */
using UnityEngine;

public class Effect__Type__Other : MyBehaviour
{
	public Manager mag;
	public Effect__Manager eff;

	public _Raindrop _raindrop = new _Raindrop();
	public _Sharp _sharp = new _Sharp();

	public void Raindrop(int Id)
	{
		eff.Set__Offset(Id, _raindrop.offset);
		eff.Set__Pivot__Position(Id, _raindrop.position);

		eff.Set__Sprite__Name(Id, _raindrop.sprite_Name);
		eff._Sprite_Size(Id, _raindrop.sprite.size);

		eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
		eff.Set__Sprite__Step_Max(Id, _raindrop.sprite.step_Max);
		eff.Set__Sprite__Time(Id, _raindrop.sprite.interval);
		eff.Set__Sprite__Alpha(Id, _raindrop.sprite.alpha,false); 
	}
	
	public void Sharp(int Id)
	{
		eff.Set__Offset__Pivot_Position(Id);

		eff.Set__Sprite__Name(Id, _sharp.sprite_Name);
		eff._Sprite_Size(Id, _sharp.sprite.size);
		eff._Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
		eff.Set__Sprite__Step_Max(Id, _sharp.sprite.step_Max);
		eff.Set__Sprite__Time(Id, _sharp.sprite.interval._1);
	}

	public void Sharp__Update(int Id) 
	{
		// Term_Timer_Step works on the slot's step and timer by ref, against the slot's frame
		// time. The step checks below run only when it returns true.
		if (Term_Timer_Step(ref eff.effects[Id]._sprite.step, ref eff.effects[Id]._sprite.timer, eff.effects[Id]._sprite.time,true))
		{
			// With step_Max 2, frames before step 2 use interval._1 (0.1s), and from step 2 on
			// they use interval._2 (0.05s).
			if (eff.effects[Id]._sprite.step == 2)
			{
				eff.Set__Sprite__Time(Id, _sharp.sprite.interval._2);
			}
			// Step 3 exceeds step_Max 2, so the slot is ended and the method returns without
			// touching it again.
			if (eff.effects[Id]._sprite.step > eff.effects[Id]._sprite.step_Max)
			{
				eff.End(Id);
				return;
			}
		}
	}

	#region Internal

	#region _Raindrop
	public class _Raindrop
	{
		public readonly int offset = 1;
		public readonly Vector2 position = new Vector2(0, 1);

		public Sprite sprite = new Sprite();
		public readonly string sprite_Name = "Effect_Raindrop";
		#region Sprite
		public class Sprite
		{
			public readonly Vector2 size = new Vector2(5, 2);

			public readonly int step_Max = 3;

			public readonly float interval = 0.05f;
			public readonly float alpha = 0.5f;

		}
		#endregion

	}
	#endregion
	#region _Sharp
	public class _Sharp
	{
		public Sprite sprite = new Sprite();
		public readonly string sprite_Name = "Effect_Sharp";

		#region Sprite
		public class Sprite
		{
			public readonly int size = 3;

			public readonly int step_Max = 2;

			public Interval interval = new Interval();
			#region Interval
			public class Interval
			{
				public readonly float _1 = 0.1f;

				public readonly float _2 = 0.05f;
			}
			#endregion
		}
		#endregion
	}
	#endregion

	#endregion
}
