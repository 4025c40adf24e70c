/*
 * Holds the tuning values for special tile states (sitting, kneeling, sleeping, defecating,
 * swinging, hiding, the tourist train and slashing) as nested groups of mostly readonly fields. It
 * also holds the routines that animate some of those states. For sitting, a Setup method records
 * the arms' current angles into AnimationCurves and zeroes a caller-owned timer; the matching Run
 * method then advances that timer and evaluates the curves each call. Kneeling sleep, the sleep
 * bubble and swinging swap sprites by step number, with the step, timer and per-step duration all
 * owned by the caller and passed by ref. Init must run first, because the swing speeds and the
 * hide move types are only filled in there.
 */
using UnityEngine;

public class Character__State__Special__Tile : MyBehaviour
{
	/// <summary>
	/// Used here for its dressing lookups (umbrella check) and for character body sprites.
	/// </summary>
	public Manager mag;
	public Character__Manager chr;
	public Character__State state;
	/// <summary>
	/// Supplies the head part sprites used when rolling and swinging.
	/// </summary>
	public Character__Sprite sprite;

	public Character__State__Special__Tile__Instrument instrument;

	// Higher Derived

	public class _Side_Jump
	{
		/// <summary>
		/// Holds the side jump duration and vertical offset; neither is read in the code shown.
		/// </summary>
		public readonly float time = 0.35f;

		public readonly float position_Y_Offset = 3f;
	}
	public _Side_Jump _side_Jump = new _Side_Jump ();

	public class _Sit
	{
		public class Side
		{
			public class Idle
			{
				public class Animation
				{
					/// <summary>
					/// Length of one full side-sitting arm sway cycle; the Setup method builds its
					/// curves over this span and the Run method advances the timer against it.
					/// </summary>
					public readonly float time = 2f;


					public class Offset
					{
						/// <summary>
						/// Sway amplitude; the right arm first moves by the Opposite of this value
						/// while the left arm moves by the value itself, so the two arms swing in
						/// counterphase.
						/// </summary>
						public readonly float angle = 5f;
					}
					public Offset offset = new Offset ();
				}
				public Animation animation = new Animation ();
			}
			public Idle idle = new Idle ();

			public class Eat
			{
				public class Interact
				{
					public readonly Vector2 position = new Vector2 (13f, 13f);
				}
				public Interact interact = new Interact ();

				public class Image
				{
					public readonly Vector2 ready_Root_Position = new Vector2 (4f, 3f);

					public readonly Vector2 action_Pivot_Position = new Vector2 (0f, 3f);
				}
				public Image image = new Image ();

				public class Effect
				{
					public readonly Vector2 position = new Vector2 (18f, 14.5f);
				}
				public Effect effect = new Effect ();
			}
			public Eat eat = new Eat ();

			public class Drink
			{
				public class Clink
				{
					public class Effect
					{
						public readonly Vector2 position = new Vector2 (8.5f, 5.5f);
					}
					public Effect effect = new Effect ();
				}
				public Clink clink = new Clink ();
			}
			public Drink drink = new Drink ();
		}
		public Side side = new Side ();

		public class Front
		{
			public class Idle
			{
				public class Animation
				{
					public readonly float time = 2f;


					public class Offset
					{
						/// <summary>
						/// Front sway amplitude, twice the side value, reached once at mid-cycle
						/// rather than in both directions.
						/// </summary>
						public readonly float angle = 10f;
					}
					public Offset offset = new Offset ();
				}
				public Animation animation = new Animation ();
			}
			public Idle idle = new Idle ();

			public class Drink
			{
				public class Clink
				{
					public class Effect
					{
						public readonly Vector2 position = new Vector2 (8.5f, 5.5f);
					}
					public Effect effect = new Effect ();
				}
				public Clink clink = new Clink ();
			}
			public Drink drink = new Drink ();

			public class Kiss
			{
				public class Interact
				{
					public readonly Vector2 position = new Vector2 (12f, 8f);
				}
				public Interact interact = new Interact ();

				public class Effect
				{
					public readonly Vector2 position = new Vector2 (11.5f, 9.5f);
				}
				public Effect effect = new Effect ();
			}
			public Kiss kiss = new Kiss ();

			public class Sneeze
			{
				public class Effect
				{
					public readonly Vector2 position = new Vector2 (0f, 5f);
				}
				public Effect effect = new Effect ();
			}
			public Sneeze sneeze = new Sneeze ();
		}
		public Front front = new Front ();
	}
	public _Sit _sit = new _Sit ();

	public class _Kneel
	{
		public readonly float time_To_Sleep = 10f;


		public class Sleep
		{
			/// <summary>
			/// Number of steps in the kneeling sleep sprite loop; Kneel_Sleep_Sprite_Run cycles the
			/// step from 1 to this value.
			/// </summary>
			public readonly int step = 6;


			public class Time
			{
				/// <summary>
				/// Hold time for steps 1 and 4 of the kneeling sleep loop; all other steps use _2.
				/// </summary>
				public readonly float _1 = 0.5f;
				public readonly float _2 = 0.1f;
			}
			public Time time = new Time ();
		}
		public Sleep sleep = new Sleep ();

		public class Drink
		{
			public class Clink
			{
				public class Effect
				{
					public readonly Vector2 position = new Vector2 (8.5f, 4.5f);
				}
				public Effect effect = new Effect ();
			}
			public Clink clink = new Clink ();
		}
		public Drink drink = new Drink ();
	}
	public _Kneel _kneel = new _Kneel ();

	public class _Sleep
	{
		public class Side
		{
			public readonly float angle = 90f;


			public class _Step
			{
				public int start;

				public int sleep_Bubble;
			}
			public _Step _step = new _Step ();

			public class _Time
			{
				public class Sleep_Bubble
				{
					/// <summary>
					/// Unlike its readonly siblings, this is writable and is not set in the code
					/// shown; Sleep_Side_Bubble_Run reads it as the duration of bubble step 2.
					/// </summary>
					public float swell;

					public readonly float to_Start = 1f;

					public readonly float shrink = 0.1f;
					public readonly float stay = 1f;
				}
				public Sleep_Bubble sleep_Bubble = new Sleep_Bubble ();
			}
			public _Time _time = new _Time ();

			public class Sprite
			{
				/// <summary>
				/// Upper bound of the side sleep bubble step loop.
				/// </summary>
				public readonly int step_Max = 6;

				/// <summary>
				/// Pixel size passed to Sprite_Size when the sleep bubble is first shown.
				/// </summary>
				public readonly int size = 16;
			}
			public Sprite sprite = new Sprite ();

			public class Sprite_Name
			{
				public readonly string sleep_Bubble = "Player_Plus_Sleep_Bubble";
			}
			public Sprite_Name sprite_Name = new Sprite_Name ();
		}
		public Side side = new Side ();

		public class Front
		{
			public class Roll
			{
				public readonly float time = 0.5f;


				public readonly int step = 4;

				public readonly int step_Max = 8;
			}
			public Roll roll = new Roll ();

			public class Kiss
			{
				public class Interact
				{
					public readonly Vector2 position = new Vector2 (12f, 8f);
				}
				public Interact interact = new Interact ();

				public class Effect
				{
					public readonly Vector2 position = new Vector2 (11.5f, 9.5f);
				}
				public Effect effect = new Effect ();
			}
			public Kiss kiss = new Kiss ();
		}
		public Front front = new Front ();
	}
	public _Sleep _sleep = new _Sleep ();

	public class _Defecate
	{
		public AnimationCurve animation;

		public class _Step
		{
			public int charge;

			public int shake;
		}
		public _Step _step = new _Step ();

		public class _Time
		{
			public float animation;


			public readonly float charge = 1f;

			public readonly float defecate = 0.5f;
		}
		public _Time _time = new _Time ();

		public class Shake
		{
			public readonly float time = 0.05f;


			public readonly float position_Offset = 0.3f;
		}
		public Shake shake = new Shake ();


		public readonly float position_Offset = 3f;

		public class Tissue
		{
			public readonly int step = 5;


			public class _Time
			{
				public readonly float brush_Interval = 0.2f;

				public readonly float end = 0.4f;
			}
			public _Time _time = new _Time ();

			public class Hand
			{
				public readonly float position_Offset = 1f;
			}
			public Hand hand = new Hand ();
		}
		public Tissue tissue = new Tissue ();
	}
	public _Defecate _defecate = new _Defecate ();

	public class _Swing
	{
		/// <summary>
		/// Steps in one full swing cycle; Swing_Refresh maps steps 1 to 18 onto poses and heights,
		/// and Swing_Init scales this into the three speeds.
		/// </summary>
		public readonly int step_Max = 18;

		public class Speed
		{
			/// <summary>
			/// middle, max and min are filled by Swing_Init from step_Max and the ratios below, so
			/// they stay zero until Init runs.
			/// </summary>
			public float middle;

			public float max;

			public float min;


			public readonly float add = 1f;

			public readonly float accelerate = 1f;

			public readonly float decelerate = 1f;

			public readonly float middle_Ratio = 0.4f;

			public readonly float max_Ratio = 1.5f;

			public readonly float min_Ratio = 0.3f;
		}
		public Speed speed = new Speed ();
	}
	public _Swing _swing = new _Swing ();

	public class _Hide
	{
		public class _Time
		{
			public readonly float climb = 0.2f;

			public readonly float ready = 0.5f;
		}
		public _Time _time = new _Time ();

		public class Move
		{
			public class Type
			{
				/// <summary>
				/// Assigned only in Hide_Init, through a shared counter.
				/// </summary>
				public int horizontal;

				public int vertical;
			}
			public Type type = new Type ();


			public readonly int distance = 2;

			public readonly float time = 1f;
		}
		public Move move = new Move ();
	}
	public _Hide _hide = new _Hide ();

	public class _Tourist_Train
	{
		public class Step
		{
			public int ready;

			public int running;
		}
		public Step step = new Step ();

		public class Time
		{
			public class Speed
			{
				public readonly float _1 = .2f;

				public readonly float _2 = .1f;

				public readonly float _3 = .05f;
			}
			public Speed speed = new Speed ();

			public class Rate
			{
				public readonly float _1 = 1f;

				public readonly float _2 = 2f;
			}
			public Rate rate = new Rate ();

			/// <summary>
			/// Not filled in the code shown.
			/// </summary>
			public float[] speeds;
		}
		public Time time = new Time ();

		public class Position
		{
			public class Offset
			{
				/// <summary>
				/// top and bottom share X and mirror each other in Y; left, right and middle all
				/// use TPS (0) for Y and differ only in X.
				/// </summary>
				public readonly Vector2 top = new Vector2 (MyExtension.TPS (.5f), MyExtension.TPS (.5f));

				public readonly Vector2 bottom = new Vector2 (MyExtension.TPS (.5f), -MyExtension.TPS (.5f));

				public readonly Vector2 left = new Vector2 (0, MyExtension.TPS (0));

				public readonly Vector2 right = new Vector2 (MyExtension.TPS (1), MyExtension.TPS (0));

				public readonly Vector2 middle = new Vector2 (MyExtension.TPS (.5f), MyExtension.TPS (0));
			}
			public Offset offset = new Offset ();
		}
		public Position position = new Position ();

		public class Direction
		{
			public int top;

			public int bottom;

			public int left;

			public int right;
		}
		public Direction direction = new Direction ();

		public readonly string sprite_Name = "Player_Plus_Tourist_Train_Pink_3";
		public readonly int sprite_Size = 32;
	}
	public _Tourist_Train _tourist_Train = new _Tourist_Train ();

	public class _Slash
	{
		public class Position_Offset
		{
			public readonly float x = 13f;

			public readonly float height = 16f;
		}
		public Position_Offset position_Offset = new Position_Offset ();
	}
	public _Slash _slash = new _Slash ();

	/// <summary>
	/// Must run before the swing speeds or hide move types are read.
	/// </summary>
	public void Init ()
	{
		Swing_Init ();

		Hide_Init ();
	}

	// Side Tile

	public void Sit_Side_Idle_Animation_Setup (Player__Image Image, int[] Dressing_Id, ref int Animation, ref float Timer, ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Left_Root)
	{
		// Starts the sway from the first keyframe; the Run method evaluates the curves at this
		// timer.
		Zero (ref Timer);


		int handheld = Dressing_Id [_Dressing._type.handheld]; // Attached by character, dressing version


		float total_Time = _sit.side.idle.animation.time;


		// A quarter of the cycle: with time 2 this is 0.5, giving keyframes at 0, 0.5, 1.5 and 2,
		// so each arm reaches one extreme at 0.5 and the other at 1.5 before returning to its
		// start angle.
		float status_Time = total_Time.Half ().Half ();

		// Curves are built around the arm's current angle, so the sway is relative to whatever
		// pose the arm holds at setup.
		float initial_Angle_Right = Image.arm_Right_Upper_Root.AngleZ ();
		Arm_Right_Root = new AnimationCurve (
			new Keyframe (0, initial_Angle_Right),
			new Keyframe (status_Time,
				initial_Angle_Right +
			_sit.side.idle.animation.offset.angle.Opposite ()
			),
			new Keyframe (total_Time.Half () + status_Time,
				initial_Angle_Right +
			_sit.side.idle.animation.offset.angle
			),
			new Keyframe (total_Time, initial_Angle_Right)
		);
		// With an open umbrella in hand the left arm is not swayed and Arm_Left_Root is left as
		// passed in; the Run method makes the same check before touching that arm.
		if (!mag.dressing.handheld.term.Umberlla__Open (handheld))
		{
			float initial_Angle_Left = Image.arm_Left_Upper_Root.AngleZ ();
			Arm_Left_Root = new AnimationCurve (
				new Keyframe (0, initial_Angle_Left),
				new Keyframe (status_Time,
					initial_Angle_Left +
				_sit.side.idle.animation.offset.angle
				),
				new Keyframe (total_Time.Half () + status_Time,
					initial_Angle_Left +
				_sit.side.idle.animation.offset.angle.Opposite ()
				),
				new Keyframe (total_Time, initial_Angle_Left)
			);
		}
	}

	public void Sit_Side_Idle_Animation_Run (Player__Image Image, int[] Dressing_Id, int Animation, ref float Timer, AnimationCurve Arm_Right_Root, AnimationCurve Arm_Left_Root)
	{
		// Advances Timer against the same total time the curves span, so the evaluation below
		// walks the Setup keyframes.
		Term_Timer (ref Timer, _sit.side.idle.animation.time, true);


		int handheld = Dressing_Id [_Dressing._type.handheld]; // Attached by character, dressing version


		float angle = Arm_Right_Root.Evaluate (Timer);
		AngleSet (Image.arm_Right_Upper_Root, angle);
		// Mirrors the Setup check, so the left arm is only driven when its curve was built.
		if (!mag.dressing.handheld.term.Umberlla__Open (handheld))
		{
			float angle_Left = Arm_Left_Root.Evaluate (Timer);
			AngleSet (Image.arm_Left_Upper_Root, angle_Left);
		}
	}

	// Front Tile

	public void Sit_Front_Idle_Animation_Setup (Player__Image Image, int[] Dressing_Id, ref int Animation, ref float Timer, ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Left_Root)
	{
		Zero (ref Timer);


		int handheld = Dressing_Id [_Dressing._type.handheld]; // Attached by character, dressing version


		// Only three keyframes here: start, peak at half the cycle (1 with time 2), and back to
		// start.
		float total_Time = _sit.front.idle.animation.time;


		float initial_Angle_Right = Image.arm_Right_Upper_Root.AngleZ ();
		Arm_Right_Root = new AnimationCurve (
			new Keyframe (0, initial_Angle_Right),
			new Keyframe (total_Time.Half (),
				initial_Angle_Right +
			_sit.front.idle.animation.offset.angle
			),
			new Keyframe (total_Time, initial_Angle_Right)
		);
		if (!mag.dressing.handheld.term.Umberlla__Open (handheld))
		{
			float initial_Angle_Left = Image.arm_Left_Upper_Root.AngleZ ();
			// The left arm moves by the Opposite of the offset, so with an amplitude of 10 the
			// arms part and close symmetrically.
			Arm_Left_Root = new AnimationCurve (
				new Keyframe (0, initial_Angle_Left),
				new Keyframe (total_Time.Half (),
					initial_Angle_Left +
				_sit.front.idle.animation.offset.angle.Opposite ()
				),
				new Keyframe (total_Time, initial_Angle_Left)
			);
		}
	}

	public void Sit_Front_Idle_Animation_Run (Player__Image Image, int[] Dressing_Id, int Animation, ref float Timer, AnimationCurve Arm_Right_Root, AnimationCurve Arm_Left_Root)
	{
		// Uses the front cycle length, which must match the span of the curves built by
		// Sit_Front_Idle_Animation_Setup.
		Term_Timer (ref Timer, _sit.front.idle.animation.time, true);


		int handheld = Dressing_Id [_Dressing._type.handheld]; // Attached by character, dressing version


		float angle = Arm_Right_Root.Evaluate (Timer);
		AngleSet (Image.arm_Right_Upper_Root, angle);
		if (!mag.dressing.handheld.term.Umberlla__Open (handheld))
		{
			float angle_Left = Arm_Left_Root.Evaluate (Timer);
			AngleSet (Image.arm_Left_Upper_Root, angle_Left);
		}
	}














	// Side Tile

	public void Kneel_Sleep_Sprite_Run (ref Player__Image Image, int[] Dressing_Id, int Depth_Id, ref int Sprite_Step, ref float Sprite_Timer, ref float Sprite_Time)
	{
		// The body below runs only when this call reports true, looping Sprite_Step from 1 to 6
		// with Sprite_Time as the current step's duration.
		if (Term_Timer_Step_Loop (ref Sprite_Step, 1, _kneel.sleep.step, ref Sprite_Timer, Sprite_Time, true))
		{
			// Sets how long the new step holds: steps 1 and 4 hold 0.5, the rest 0.1, so the loop
			// lingers at those two steps.
			if (Sprite_Step == 1 ||
				Sprite_Step == 4
			)
			{
				Set (ref Sprite_Time, _kneel.sleep.time._1);
			}
			else
			{
				Set (ref Sprite_Time, _kneel.sleep.time._2);
			}

			// Steps 1, 2 and 6 use kneel sleep image 0, steps 3 and 5 image 1 and step 4 image 2,
			// so the body frames go 0, 0, 1, 2, 1, 0.
			int image = 0;
			if (Sprite_Step == 6)
			{
				Set (ref image, 0);
			}
			else if (Sprite_Step == 3 ||
				Sprite_Step == 5
			)
			{
				Set (ref image, 1);
			}
			else if (Sprite_Step == 4)
			{
				Set (ref image, 2);
			}
			mag.character.sprite.Set__Body (ref Image, _Image.state.kneel.sleep [image], Dressing_Id, false, Depth_Id);


			// Keeps the nose bubble frame in step with the body frame just chosen.
			Kneel_Sleep_Bubble_Sprite (ref Image, Sprite_Step);
		}
	}

	public void Kneel_Sleep_Bubble_Sprite (ref Player__Image Image, int Sprite_Step)
	{
		// Steps 1 to 4 show bubble frames 1 to 4, while steps 5 and 6 show 3 and 2, so over the
		// six-step loop the bubble grows and then shrinks back.
		int image = Sprite_Step;
		if (Sprite_Step == 5)
		{
			Set (ref image, 3);
		}
		else if (Sprite_Step == 6)
		{
			Set (ref image, 2);
		}

		Sprite_Refresh (ref Image.head.nose_Plus_Sprite, _sleep.side.sprite_Name.sleep_Bubble, image);
	}

	// Side Tile

	public void Sleep_Side_Bubble_Sprite (ref Player__Image Image)
	{
		// Shows the bubble at unit scale, frame 1 and size 16; this prepares the nose sprite that
		// Sleep_Side_Bubble_Run then animates.
		Active (Image.head.nose_Plus_Obj, true);

		ScaleOne (Image.head.nose_Plus_Obj);

		Sprite_Refresh (ref Image.head.nose_Plus_Sprite, _sleep.side.sprite_Name.sleep_Bubble, 1);
		Sprite_Size (ref Image.head.nose_Plus_Sprite, _sleep.side.sprite.size);
	}

	public void Sleep_Side_Bubble_Run (ref Player__Image Image, ref int Sprite_Step, ref float Sprite_Timer, ref float Sprite_Time)
	{
		// Frames run 1, 2, 3, 4, 3, 2 across steps 1 to 6. Durations: step 1 uses stay, step 2
		// swell, step 3 keeps swell, step 4 stay, step 5 shrink and step 6 keeps shrink, so steps
		// that set no time inherit the previous one.
		if (Term_Timer_Step_Loop (ref Sprite_Step, 1, _sleep.side.sprite.step_Max, ref Sprite_Timer, Sprite_Time, true))
		{
			if (Sprite_Step == 2)
			{
				Set (ref Sprite_Time, _sleep.side._time.sleep_Bubble.swell);
				Sprite_Refresh (ref Image.head.nose_Plus_Sprite, _sleep.side.sprite_Name.sleep_Bubble, Sprite_Step);
			}
			else if (Sprite_Step == 3)
			{
				Sprite_Refresh (ref Image.head.nose_Plus_Sprite, _sleep.side.sprite_Name.sleep_Bubble, Sprite_Step);
			}
			else if (Sprite_Step == 4)
			{
				Set (ref Sprite_Time, _sleep.side._time.sleep_Bubble.stay);
				Sprite_Refresh (ref Image.head.nose_Plus_Sprite, _sleep.side.sprite_Name.sleep_Bubble, Sprite_Step);
			}
			else if (Sprite_Step == 5)
			{
				Set (ref Sprite_Time, _sleep.side._time.sleep_Bubble.shrink);
				Sprite_Refresh (ref Image.head.nose_Plus_Sprite, _sleep.side.sprite_Name.sleep_Bubble, 3);
			}
			else if (
				Sprite_Step == 1 ||
				Sprite_Step == 6
			)
			{
				if (Sprite_Step == 6)
				{
					Sprite_Refresh (ref Image.head.nose_Plus_Sprite, _sleep.side.sprite_Name.sleep_Bubble, 2);
				}
				else if (Sprite_Step == 1)
				{
					Set (ref Sprite_Time, _sleep.side._time.sleep_Bubble.stay);
					Sprite_Refresh (ref Image.head.nose_Plus_Sprite, _sleep.side.sprite_Name.sleep_Bubble, Sprite_Step);
				}
			}
		}
	}














	// Front Tile

	public void Sleep_Front_Roll_Sprite (ref Player__Image Image, int Step, int[] Dressing_Id, int Direction, int Depth_Id)
	{
		// Maps roll steps to head views: 1 side, 2 back, 3 side with the left argument, 0
		// face-down with sleeping eyes; any other step leaves the head unchanged.
		if (Step == 1)
		{
			sprite.part.Head_Side (ref Image, Dressing_Id, Depth_Id, Direction, 1);
		}
		else if (Step == 2)
		{
			sprite.part.Head_Back (ref Image, Dressing_Id, Depth_Id, Direction);
		}
		else if (Step == 3)
		{
			sprite.part.Head_Side (ref Image, Dressing_Id, Depth_Id, Direction, left);
		}
		else if (Step == 0)
		{
			sprite.part.Head_Front_Down (ref Image, Dressing_Id, Depth_Id, Direction, _Dressing._face.eyes.state.sleep);
		}
	}














	// Side Tile

	private void Swing_Init ()
	{
		// With step_Max 18 these come to middle 7.2, max 27 and min 5.4.
		_swing.speed.middle = _swing.step_Max * _swing.speed.middle_Ratio;
		_swing.speed.max = _swing.step_Max * _swing.speed.max_Ratio;
		_swing.speed.min = _swing.step_Max * _swing.speed.min_Ratio;
	}

	public void Swing_Refresh (ref Player__Image Image, int[] Dressing_Id, int Swing_Step, int Depth_Id, int Direction)
	{
		// Steps 1 to 2, 9 to 11 and 18 give pose 1, steps 3 to 8 pose 2, and steps 12 to 17 pose
		// 3; a step outside 1 to 18 keeps pose 0.
		int pose = 0; // Rope Pole

		if (Swing_Step.Inside_Equal (1, 2) ||
			Swing_Step.Inside_Equal (9, 11) ||
			Swing_Step == 18
		)
		{
			Set (ref pose, 1);
		}
		else if (Swing_Step.Inside_Equal (3, 8))
		{
			Set (ref pose, 2);
		}
		else if (Swing_Step.Inside_Equal (12, 17))
		{
			Set (ref pose, 3);
		}
		// Converts the pose to a zero-based index into the swing image array; pose 0 becomes -1,
		// fails the bounds check and leaves the body sprite unchanged, as does any pose beyond the
		// array's length.
		int pose__ = pose - 1;
		if (pose__.Inside_Equal (0, _Image.state.swing.Length - 1))
		{
			mag.character.sprite.Set__Body (ref Image, _Image.state.swing [pose__], Dressing_Id, false, Depth_Id);
		}


		// Height rises symmetrically around the two low points: steps 1 and 10 get 0 and steps 5,
		// 6, 14 and 15 peak at 4. For example, step 7 gives 3 and step 16 also gives 3.
		int offset = 0;
		if (
			Swing_Step == 1 ||
			Swing_Step == 10
		)
		{
			Set (ref offset, 0);
		}
		else if (
			Swing_Step == 2 ||
			Swing_Step == 9 ||
			Swing_Step == 11 ||
			Swing_Step == 18
		)
		{
			Set (ref offset, 1);
		}
		else if (
			Swing_Step == 3 ||
			Swing_Step == 8 ||
			Swing_Step == 12 ||
			Swing_Step == 17
		)
		{
			Set (ref offset, 2);
		}
		else if (
			Swing_Step == 4 ||
			Swing_Step == 7 ||
			Swing_Step == 13 ||
			Swing_Step == 16
		)
		{
			Set (ref offset, 3);
		}
		else if (
			Swing_Step.Inside_Equal (5, 6) ||
			Swing_Step.Inside_Equal (14, 15)
		)
		{
			Set (ref offset, 4);
		}
		PosAddY (Image.pivot, offset);


		// Poses 1 and 3 show the front head; pose 2 and the unmatched pose 0 show the face-down
		// head with standard eyes. For example, step 14 is pose 3 with offset 4 and shows the
		// front head.
		if (
			pose == 1 ||
			pose == 3
		)
		{
			sprite.part.Head_Front (ref Image, Dressing_Id, Depth_Id, Direction);
		}
		else
		{
			sprite.part.Head_Front_Down (ref Image, Dressing_Id, Depth_Id, Direction, _Dressing._face.eyes.state.standard);
		}
	}














	// Side Tile

	private void Hide_Init ()
	{
		// One counter, starting at -1, is passed through Order for horizontal and then vertical,
		// so the values each field receives depend on the order of these two calls.
		int order = -1;
		Order (ref order, ref _hide.move.type.horizontal);
		Order (ref order, ref _hide.move.type.vertical);
	}
}
