using UnityEngine;

/// <summary>
/// Shared timings, effect positions and effects for the instrument tiles (piano, vibraphone,
/// drum kit, temple block, taiko), and the taiko idle arm animation. The player and guest
/// instrument states call these with their own physics and image.
/// </summary>
public class Character__State__Special__Tile__Instrument : MyBehaviour
{
	public Manager mag;

	public class _Musical_Note_Effect
	{
		public readonly float move_Speed = 12f;

		public class Move
		{
			/// <summary>
			/// Notes rise straight up, spread by up to this many degrees either way.
			/// </summary>
			public readonly float angle = 90f;
			public readonly float angle_Offset = 30f;
		}
		public Move move = new Move ();

		public class Position
		{
			/// <summary>
			/// Above the head of a sitting character, spread by up to x_Offset either way.
			/// </summary>
			public readonly Vector2 sit = new Vector2 (0f, 16f);
			public readonly float x_Offset = 3f;
		}
		public Position position = new Position ();
	}
	public _Musical_Note_Effect _musical_Note_Effect = new _Musical_Note_Effect ();

	public class _Piano
	{
		/// <summary>
		/// How long the second hand pose holds before the hand returns to idle.
		/// </summary>
		public readonly float time = 0.15f;
	}
	public _Piano _piano = new _Piano ();

	public class _Vibraphone
	{
		/// <summary>
		/// Hits alternate right (step 1) and left (step 2).
		/// </summary>
		public readonly int step_Max = 2;

		public class _Time
		{
			public readonly float hit = 0.05f;
			public readonly float keep = 0.15f;
		}
		public _Time _time = new _Time ();

		public class Effect
		{
			public class Position
			{
				/// <summary>
				/// The bar struck by the right mallet; the left mallet mirrors it.
				/// </summary>
				public readonly Vector2 standard = new Vector2 (6f, 4f);
			}
			public Position position = new Position ();
		}
		public Effect effect = new Effect ();
	}
	public _Vibraphone _vibraphone = new _Vibraphone ();

	public class _Drum_Kit
	{
		/// <summary>
		/// floor, crash, floor, snare, ride, hi-hats.
		/// </summary>
		public readonly int step_Max = 6;

		public class _Time
		{
			public readonly float hit = 0.05f;
			public readonly float keep = 0.15f;
		}
		public _Time _time = new _Time ();

		public class Effect
		{
			public class Position
			{
				public readonly Vector2 hi_Hats = new Vector2 (-8f, 6f);
				public readonly Vector2 crash = new Vector2 (-4f, 14f);
				public readonly Vector2 snare = new Vector2 (-2f, 3f);
				public readonly Vector2 floor = new Vector2 (9f, 1f);
				public readonly Vector2 ride = new Vector2 (8f, 12f);
			}
			public Position position = new Position ();
		}
		public Effect effect = new Effect ();
	}
	public _Drum_Kit _drum_Kit = new _Drum_Kit ();

	public class _Temple_Block
	{
		public class _Time
		{
			public readonly float hit = 0.05f;
			public readonly float keep = 0.15f;
		}
		public _Time _time = new _Time ();

		public class Effect
		{
			public class Position
			{
				public readonly Vector2 standard = new Vector2 (10f, 4f);
			}
			public Position position = new Position ();
		}
		public Effect effect = new Effect ();
	}
	public _Temple_Block _temple_Block = new _Temple_Block ();

	public class _Taiko
	{
		/// <summary>
		/// How long a hit pose holds before the drummer returns to idle.
		/// </summary>
		public readonly float time = 0.15f;

		public class Idle
		{
			public class Animation
			{
				public readonly float time = 1f;

				public class Offset
				{
					public readonly float angle = 5f;
				}
				public Offset offset = new Offset ();
			}
			public Animation animation = new Animation ();
		}
		public Idle idle = new Idle ();

		public class Effect
		{
			public class Position
			{
				/// <summary>
				/// The right stick's spot on the drum; the left stick mirrors it.
				/// </summary>
				public readonly Vector2 dong = new Vector2 (3f, 2f);
				public readonly Vector2 ka = new Vector2 (7f, 4f);
			}
			public Position position = new Position ();
		}
		public Effect effect = new Effect ();
	}
	public _Taiko _taiko = new _Taiko ();

	// Effect

	/// <summary>
	/// One musical note rising from above a sitting player, in a random palette colour.
	/// </summary>
	public void Musical_Note_Effect_Sit (Physics__Manager.Physics Phy)
	{
		float offset_X = Random.Range (_musical_Note_Effect.position.x_Offset.Opposite (), _musical_Note_Effect.position.x_Offset);
		Vector2 position = mag.physics.Position_Offset (Phy, _musical_Note_Effect.position.sit + new Vector2 (offset_X, 0f));

		float angle = _musical_Note_Effect.move.angle + Random.Range (_musical_Note_Effect.move.angle_Offset.Opposite (), _musical_Note_Effect.move.angle_Offset);
		Loop (ref angle, 360f);

		Color color = mag.effect._instrument.Musical_Note__Color ();
		mag.effect.Set__Move__Color (mag.effect._id.instrument.musical_Note, position, angle, _musical_Note_Effect.move_Speed, color.r, color.g, color.b);
	}

	/// <summary>
	/// The spark where the mallet of the hitting hand (Direction) strikes the bar.
	/// </summary>
	public void Vibraphone_Effect (Physics__Manager.Physics Phy, int Direction)
	{
		Vector2 position = mag.physics.Position_Offset (Phy, _vibraphone.effect.position.standard, Direction);
		mag.effect.Set__Type (mag.effect._id.instrument.drum_Kit, position, mag.effect._instrument._drum_Kit.type.upright);
	}

	/// <summary>
	/// Position is the struck drum's offset from the player; Direction turns the side sprites.
	/// </summary>
	public void Drum_Kit_Effect (Physics__Manager.Physics Phy, Vector2 Position, int Type, int Direction)
	{
		Vector2 position = mag.physics.Position_Offset (Phy, Position);
		mag.effect.Set__Type (mag.effect._id.instrument.drum_Kit, position, Type, Direction);
	}

	public void Temple_Block_Effect (Physics__Manager.Physics Phy)
	{
		Vector2 position = mag.physics.Position_Offset (Phy, _temple_Block.effect.position.standard);
		mag.effect._Set (mag.effect._id.instrument.temple_Block, position, Phy.direction);
	}

	/// <summary>
	/// Position is the right stick's spot; the left hand (Direction left) mirrors it on x.
	/// </summary>
	public void Taiko_Effect (Physics__Manager.Physics Phy, Vector2 Position, int Type, int Direction)
	{
		Vector2 position = new Vector2 (Phy.position.world.x + Position.x * Direction, Phy.position.world.y + Position.y);
		mag.effect.Set__Type (mag.effect._id.instrument.taiko, position, Type, Direction);
	}

	// Taiko Idle

	/// <summary>
	/// Both sticks bob together: the arms rise by the offset at half the cycle and come back, so
	/// the loop ends on the pose it began from.
	/// </summary>
	public void Taiko_Idle_Animation_Setup (Player__Image Image, int[] Dressing_Id, ref int Animation, ref float Timer, ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Left_Root)
	{
		Zero (ref Timer);

		float total_Time = _taiko.idle.animation.time;

		float initial_Angle_Right = Image.arm_Right_Upper_Root.AngleZ ();
		Arm_Right_Root = new AnimationCurve (
			new Keyframe (0, initial_Angle_Right),
			new Keyframe (total_Time.Half (),
				initial_Angle_Right +
			_taiko.idle.animation.offset.angle
			),
			new Keyframe (total_Time, initial_Angle_Right)
		);

		float initial_Angle_Left = Image.arm_Left_Upper_Root.AngleZ ();
		Arm_Left_Root = new AnimationCurve (
			new Keyframe (0, initial_Angle_Left),
			new Keyframe (total_Time.Half (),
				initial_Angle_Left +
			_taiko.idle.animation.offset.angle.Opposite ()
			),
			new Keyframe (total_Time, initial_Angle_Left)
		);
	}

	public void Taiko_Idle_Animation_Run (Player__Image Image, int[] Dressing_Id, int Animation, ref float Timer, AnimationCurve Arm_Right_Root, AnimationCurve Arm_Left_Root)
	{
		Term_Timer (ref Timer, _taiko.idle.animation.time, true);

		AngleSet (Image.arm_Right_Upper_Root, Arm_Right_Root.Evaluate (Timer));
		AngleSet (Image.arm_Left_Upper_Root, Arm_Left_Root.Evaluate (Timer));
	}
}
