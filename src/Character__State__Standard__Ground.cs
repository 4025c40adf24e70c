/*
 * Holds the tuning values and per-frame helpers for a character's ground states: idle arm sway,
 * stun transition checks, run and dash sprite frames, run footstep sounds and dash effect checks.
 * Init must run first, because Idle__Init numbers the idle animation types that the setup methods
 * compare against and Dash__Init builds the slash arm curve. No per-character step, timer or curve
 * is stored here; callers pass them in by ref and keep them between frames. Footsteps flow from
 * Run__Sound__Footstep to Run__Sound__Footstep__Play, which picks a surface sound from the tiles
 * underfoot by footwear, and then to Run__Sound__Footstep__Play_, which plays variant 1 or 2 by
 * step.
 */
using System.Threading;

using UnityEngine;

public class Character__State__Standard__Ground : MyBehaviour {

	/// <summary>
	/// Central manager used for physics contact, tile, sound, dressing, object and character-state
	/// lookups throughout this class.
	/// </summary>
	public Manager				 mag;

	/// <summary>
	/// Character manager; only its part.objects.position offsets are read here, when placing a
	/// carried object during the carry run.
	/// </summary>
	public Character__Manager	 chr;
	public Character__Sprite	 sprite;
	/// <summary>
	/// State predicates; term.standard decides which stun transitions are allowed and which dash
	/// frames are drawn.
	/// </summary>
	public Character__State__Term	 term;

	/// <summary>
	/// Per-state settings groups, each built in its field initializer, so they exist as soon as the
	/// component does.
	/// </summary>
	public _Idle			 _idle = new _Idle();
	public _Stun			 _stun = new _Stun();
	public _Slap_Bear		 _slap_Bear = new _Slap_Bear();
	public _Pick			 _pick = new _Pick();
	public _Squat__Fart		 _squat__Fart = new _Squat__Fart();
	public _Run			 _run = new _Run();
	public _Dash			 _dash = new _Dash();
	public _Brake			 _brake = new _Brake();
	public _Slide			 _slide = new _Slide();

	public class _Idle {
		public Animation	 animation = new Animation();
		public class Animation {
			public Type	 type = new Type();
				/// <summary>
				/// The five idle type ids start unset and are numbered by Idle__Init; until then
				/// they may compare equal to each other.
				/// </summary>
				public class Type {
					public int	 standard;
					public int	 droop;
					public int	 pocket;
					public int	 slim;
					public int	 kimono;
				}
			/// <summary>
			/// Length in seconds of one idle sway cycle; the keyframes span 0 to this value and
			/// Term_Timer is given the same length.
			/// </summary>
			public readonly float	 time = 2f;
			public Offset		 offset = new Offset();
				public class Offset {
					public Angle	 angle = new Angle();
						/// <summary>
						/// Peak arm swing added at the middle of the cycle: 5 for the upper-arm
						/// sway of standard and pocket idles, 10 for the lower-arm sway of slim.
						/// </summary>
						public class Angle {
							public readonly float	 standard = 5f;
							public readonly float	 slim = 10f;
						}
				}
		}
	}
	public class _Stun {
		public readonly float	 time = 1f;
	}
	public class _Slap_Bear {
		public readonly float	 time = 0.15f;
	}
	public class _Pick {
		public Sprite	 sprite = new Sprite();
		public class Sprite {
			public readonly float	 time = 0.2f;
		}
	}
	public class _Squat__Fart {
		public Effect	 effect = new Effect();
		public class Effect {
			public Position			 position = new Position();
				public class Position {
					/// <summary>
					/// Fixed offset of the squat charge effect, kept readonly so it cannot be
					/// reassigned at runtime.
					/// </summary>
					public readonly Vector2	 charge = new Vector2(-4f, 5.5f);
				}
		}
	}
	public class _Run {
		public Sprite	 sprite = new Sprite();
		public class Sprite {
			/// <summary>
			/// Number of run frames per cycle; Run__Handheld handles steps 1 to 8, matching this
			/// count.
			/// </summary>
			public readonly int	 step = 8;
		}
		public Sound	 sound = new Sound();
		public class Sound {
			public Footstep			 footstep = new Footstep();
				public class Footstep {
					/// <summary>
					/// Footstep steps alternate between 1 and 2, and Run__Sound__Footstep__Play_
					/// has a sound only for those two values.
					/// </summary>
					public readonly int	 step_Max = 2;
					public readonly float	 time = 0.3f;
				}
		}
	}
	public class _Dash {
		/// <summary>
		/// Dash frames loop over steps 1 to 4, advancing every 0.04 seconds in Dash_Sprite_Run.
		/// </summary>
		public readonly int	 step = 4;
		public readonly float	 sprite_Time = 0.04f;
		public Speed	 speed = new Speed();
		public class Speed {
			public X		 x = new X();
				public class X {
					public readonly float	 ratio = 2f;
				}
			public Y		 y = new Y();
				public class Y {
					public readonly float	 slope_Up_End = 100f;
				}
		}
		public Effect	 effect = new Effect();
		public class Effect {
			public Ground		 ground = new Ground();
				public class Ground {
					public readonly float	 interval = 0.025f;
				}
			public Liquid		 liquid = new Liquid();
				public class Liquid {
					public readonly float	 interval = 0.05f;
					public readonly Vector2	 position_Offset = new Vector2(0f, 5.5f);
				}
		}
		public Sound	 sound = new Sound();
		public class Sound {
			public Footstep			 footstep = new Footstep();
				public class Footstep {
					public readonly float	 time = 0.15f;
				}
		}
		public Slash 	 slash = new Slash();
		public class Slash {
			/// <summary>
			/// Not readonly and not set by an initializer; it stays unset until Dash__Init builds
			/// it.
			/// </summary>
			public AnimationCurve	 arm_Angle_Anim;
			public readonly float	 time = 0.2f;
		}
	}
	public class _Brake {
		/// <summary>
		/// Brake settings kept readonly so the values cannot be changed after construction.
		/// </summary>
		public readonly float	 decelerate_Ratio = 1.5f;
		public readonly float	 time_Stop_Delay = 0.2f;
		public Effect			 effect = new Effect();
		public class Effect {
			public readonly float	 speed_Limit = 20f;
			public readonly Vector2	 position_Offset = new Vector2(-5f, 0f);
			public readonly float	 time_Interval = 0.025f;
			public readonly float	 slope_Position_X_Ratio = 1f;
		}
		public Slash	 slash = new Slash();
		public class Slash {
			public readonly float	 speed_Ratio = 2.5f;
			public readonly float	 interact_Time_Interval = 0.1f;
		}
	}
	/// <summary>
	/// Slide speed limits: movement starts at 50 and is bounded between a minimum of 50 and a
	/// maximum of 300.
	/// </summary>
	public class _Slide {
		public Speed	 speed = new Speed();
		public class Speed {
			public X			 x = new X();
				public class X {
					public readonly float	 start = 50f;
					public readonly float	 min = 50f;
					public readonly float	 max = 300f;
					public readonly float	 accelerate = 200f;
					public readonly float	 accelerate_Rate = 0.75f;
					public readonly float	 decelerate = 75f;
					public readonly float	 decelerate_Rate_Air = 0.5f;
				}
			public Y			 y = new Y();
				public class Y {
					public readonly float 	 decelerate_Rate = 0.75f;
					public readonly float	 start_Fall = -100f;
				}
			/// <summary>
			/// Factor between horizontal and vertical slide speed, read-only like the other slide
			/// constants.
			/// </summary>
			public readonly float	 x_To_Y_Rate = 0.5f;
		}
		public Effect	 effect = new Effect();
		public class Effect {
			public readonly float	 speed_Limit = 20f;
			public readonly Vector2	 position_Offset = new Vector2(-3f, 0f);
			public readonly float	 time_Interval = 0.025f;
		}
	}

	/// <summary>
	/// Must run before any idle setup or dash slash use. Skipping it leaves the idle type ids
	/// unnumbered and the slash curve unset.
	/// </summary>
	public void Init () {
		Idle__Init();
		Dash__Init();
	}

	/// <summary>
	/// Base starts at -1 and is shared by ref across the five Order calls, so each type's id
	/// depends on the call order. Moving a line renumbers the types that the setup and run methods
	/// compare against.
	/// </summary>
	private void Idle__Init () {
		int	Base = -1;
		
		// Class
		Order(ref Base, ref _idle.animation.type.standard);
		Order(ref Base, ref _idle.animation.type.droop);
		Order(ref Base, ref _idle.animation.type.pocket);
		Order(ref Base, ref _idle.animation.type.slim);
		Order(ref Base, ref _idle.animation.type.kimono);
	}

	/// <summary>
	/// Two different body idle ids, standard droop and close droop, both map to the single droop
	/// animation type.
	/// </summary>
	public bool Term__Idle__Droop (int Idle) {
		// 통상, 눌림
		if (Idle == _Dressing._body.idle.droop.standard ||
			Idle == _Dressing._body.idle.droop.close
		) {
			return true;
		}

		// 콜백(false)
		return false;
	}

	/// <summary>
	/// Resets the timer, picks the idle type from the worn body's idle id, then builds three-key
	/// sway curves from the arms' current Z angles. The curves start and end at the current angle
	/// and peak at the middle of the cycle.
	/// </summary>
	public void Idle__Standard__Animation__Setup (Player__Image Image, int[] Dressing_Id, ref int Animation, ref float Timer, ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Right_Lower, ref AnimationCurve Arm_Left_Root, ref AnimationCurve Arm_Left_Lower) {
		Zero(ref Timer);

		int		Body_Id = Dressing_Id[_Dressing._type.body];
		// The body dressing id indexes _Dressing.bodys, and that entry's idle id chooses the
		// animation type.
		int		Id = _Dressing.bodys[Body_Id].body.idle;

		// If the body idle id matches none of these branches, Animation keeps whatever value the
		// caller passed in.
		if (Id == _Dressing._body.idle.standard) {
			Set(ref Animation, _idle.animation.type.standard);
		}
		else if (Term__Idle__Droop(Id)) {
			Set(ref Animation, _idle.animation.type.droop);
		}
		else if (Id == _Dressing._body.idle.pocket) {
			Set(ref Animation, _idle.animation.type.pocket);
		}		
		else if (Id == _Dressing._body.idle.slim) {
			Set(ref Animation, _idle.animation.type.slim);
		}		
		else if (Id == _Dressing._body.idle.kimono) {
			Set(ref Animation, _idle.animation.type.kimono);
		}

		// Example for standard: with a left upper-arm angle of 30, the left curve goes 30 at 0s,
		// 35 at the midpoint and 30 at 2s. The right curve uses MyExtension.Opposite of the 5
		// offset at its midpoint instead.
		float		Time = _idle.animation.time;

		// Droop and kimono build no curves here, and the run method animates nothing for them.
		if (Animation == _idle.animation.type.standard ||
			Animation == _idle.animation.type.pocket
		) {
			float		Right_Angle = MyExtension.AngleZ(Image.arm_Right_Upper_Root);
			Keyframe[]	Right_Keyframe = new Keyframe[3] {
				new Keyframe(0f,				Right_Angle),
				new Keyframe(MyExtension.Half(Time),	Right_Angle + MyExtension.Opposite(_idle.animation.offset.angle.standard)),
				new Keyframe(Time,				Right_Angle),
			};
				Arm_Right_Root = new AnimationCurve(Right_Keyframe);

			float		Left_Angle = MyExtension.AngleZ(Image.arm_Left_Upper_Root);
			Keyframe[]	Left_Keyframe = new Keyframe[3] {
				new Keyframe(0f,				Left_Angle),
				new Keyframe(MyExtension.Half(Time),	Left_Angle + _idle.animation.offset.angle.standard),
				new Keyframe(Time,				Left_Angle),
			};
				Arm_Left_Root = new AnimationCurve(Left_Keyframe);
		}
		else if (Animation == _idle.animation.type.slim) {
			float		Right_Angle = MyExtension.AngleZ(Image.arm_Right_Lower_Root);
			Keyframe[]	Right_Keyframe = new Keyframe[3] {
				new Keyframe(0f, Right_Angle),
				new Keyframe(MyExtension.Half(Time), Right_Angle + MyExtension.Opposite(_idle.animation.offset.angle.slim)),
				new Keyframe(Time, Right_Angle),
			};
				Arm_Right_Lower = new AnimationCurve(Right_Keyframe);

			float		Left_Angle = MyExtension.AngleZ(Image.arm_Left_Lower_Root);
			Keyframe[]	Left_Keyframe = new Keyframe[3] {
				new Keyframe(0f,				Left_Angle),
				new Keyframe(MyExtension.Half(Time),	Left_Angle + _idle.animation.offset.angle.slim),
				new Keyframe(Time,				Left_Angle),
			};
				Arm_Left_Lower = new AnimationCurve(Left_Keyframe);
		}
	}

	/// <summary>
	/// Must follow Idle__Standard__Animation__Setup with the same Animation value, because it
	/// evaluates the curves that the setup method built. Each call advances the timer, then writes
	/// the curve values into the arm angles.
	/// </summary>
	public void Idle__Standard__Animation__Run (Player__Image Image, int Animation, ref float Timer, AnimationCurve Arm_Right_Root, AnimationCurve Arm_Right_Lower, AnimationCurve Arm_Left_Root, AnimationCurve Arm_Left_Lower) {
		Term_Timer (ref Timer, _idle.animation.time, true);

		if (Animation == _idle.animation.type.standard ||
			Animation == _idle.animation.type.pocket
		) {
			AngleSet(Image.arm_Right_Upper_Root, Arm_Right_Root.Evaluate(Timer));
			AngleSet(Image.arm_Left_Upper_Root, Arm_Left_Root.Evaluate(Timer));
		}
		else if (Animation == _idle.animation.type.slim) {
			AngleSet(Image.arm_Right_Lower_Root, Arm_Right_Lower.Evaluate(Timer));
			AngleSet(Image.arm_Left_Lower_Root, Arm_Left_Lower.Evaluate(Timer));
		}
	}

	/// <summary>
	/// Same type selection as the standard setup, but only the right arm gets a curve; the left arm
	/// curves are neither built nor changed.
	/// </summary>
	public void Idle_Carry_Animation_Setup (Player__Image Image, int[] Dressing_Id, ref int Animation, ref float Timer, ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Right_Lower) {
		Zero(ref Timer);

		int	Body_Id = Dressing_Id[_Dressing._type.body];
		int	Id = _Dressing.bodys[Body_Id].body.idle;

		if (Id == _Dressing._body.idle.standard) {
			Set(ref Animation, _idle.animation.type.standard);
		}
		else if (Term__Idle__Droop(Id)) {
			Set(ref Animation, _idle.animation.type.droop);
		}
		else if (Id == _Dressing._body.idle.pocket) {
			Set(ref Animation, _idle.animation.type.pocket);
		}		
		else if (Id == _Dressing._body.idle.slim) {
			Set(ref Animation, _idle.animation.type.slim);
		}		
		else if (Id == _Dressing._body.idle.kimono) {
			Set(ref Animation, _idle.animation.type.kimono);
		}

		// Keyframe layout matches the standard setup: current angle at 0 and at the end, with the
		// offset applied at the midpoint.
		float		Time = _idle.animation.time;

		if (Animation == _idle.animation.type.standard ||
			Animation == _idle.animation.type.pocket
		) {
			float		Right_Angle = MyExtension.AngleZ(Image.arm_Right_Upper_Root);
			Keyframe[]	Right_Keyframe = new Keyframe[3] {
				new Keyframe(0f, Right_Angle),
				new Keyframe(MyExtension.Half(Time), Right_Angle + MyExtension.Opposite(_idle.animation.offset.angle.standard)),
				new Keyframe(Time, Right_Angle),
			};
				Arm_Right_Root = new AnimationCurve(Right_Keyframe);
		}
		else if (Animation == _idle.animation.type.slim) {
			float		Right_Angle = MyExtension.AngleZ(Image.arm_Right_Lower_Root);
			Keyframe[]	Right_Keyframe = new Keyframe[3] {
				new Keyframe(0f, Right_Angle),
				new Keyframe(MyExtension.Half(Time), Right_Angle + MyExtension.Opposite(_idle.animation.offset.angle.slim)),
				new Keyframe(Time, Right_Angle),
			};
				Arm_Right_Lower = new AnimationCurve(Right_Keyframe);
		}
	}

	/// <summary>
	/// Carry counterpart of the standard run method; it moves only the right arm, using whichever
	/// curve the carry setup built.
	/// </summary>
	public void Idle_Carry_Animation_Run (Player__Image Image, int Animation, ref float Timer, AnimationCurve Arm_Right_Root, AnimationCurve Arm_Right_Lower) {
		Term_Timer (ref Timer, _idle.animation.time, true);

		if (Animation == _idle.animation.type.standard ||
			Animation == _idle.animation.type.pocket
		) {
			AngleSet(Image.arm_Right_Upper_Root, Arm_Right_Root.Evaluate(Timer));
		}
		else if (Animation == _idle.animation.type.slim) {
			AngleSet(Image.arm_Right_Lower_Root, Arm_Right_Lower.Evaluate(Timer));
		}
	}

	/// <summary>
	/// Stun standard 1 may be entered from static idle, static squat, slap bear or stun standard 2.
	/// Stun standard 2 is reachable only from 1, so repeated stuns alternate between the two ids.
	/// </summary>
	public bool Term_To_Stun_Standard_1 (int State) {
		if (term.standard.Idle__Static(State) ||
			term.standard.Squat__Static(State) ||
			State == mag.character.state._id.stun.standard._2 ||
			mag.character.state.term.standard.Slap_Bear(State)
		) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Allows only the step from stun standard 1 to stun standard 2.
	/// </summary>
	public bool Term_To_Stun_Standard_2 (int State) {
		if (State == mag.character.state._id.stun.standard._1) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Allows a carry stun from carry idle or from an existing carry stun.
	/// </summary>
	public bool Term_To_Stun_Carry (int State) {
		if (term.standard.Idle__Carry(State) ||
			term.standard.Stun__Carry(State)
		) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Carry stun 1 is reachable from carry idle or carry stun 2, mirroring the standard pair so
	/// that carry stuns also alternate.
	/// </summary>
	public bool Term_To_Stun_Carry_1 (int State) {
		if (term.standard.Idle__Carry(State) ||
			State == mag.character.state._id.stun.carry._2
		) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Carry stun 2 is reachable only from carry stun 1.
	/// </summary>
	public bool Term_To_Stun_Carry_2 (int State) {
		if (State == mag.character.state._id.stun.carry._1) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Advances the run frame step with a step of 1, using the run cycle length of 8 and the Inside
	/// and Start values of 1.
	/// </summary>
	public void Run__Sprite_Step (ref int Sprite_Step) {
		int		Step = _run.sprite.step;
		int		Inside = 1;
		int		Start = 1;

		Add_Loop(ref Sprite_Step, 1, Step, Inside, Start);
	}

	/// <summary>
	/// Poses the held item for the current run step. Steps 3 and 7 share pose 3, and steps 4 and 6
	/// share pose 4, so the cycle mirrors around step 5. Any step outside 1 to 8 leaves the item
	/// unchanged.
	/// </summary>
	public void Run__Handheld (ref Player__Image Image, int[] Dressing_Id, int Step) {
		if (Step == 1) {
			sprite.handheld.Transform(ref Image, Dressing_Id, _Dressing._handheld.__state.run._1);
		}
		else if (Step == 2) {
			sprite.handheld.Transform(ref Image, Dressing_Id, _Dressing._handheld.__state.run._2);
		}
		else if (Step == 3 ||
			 Step == 7
		) {
			sprite.handheld.Transform(ref Image, Dressing_Id, _Dressing._handheld.__state.run._3);
		}
		else if (Step == 4 ||
			 Step == 6
		) {
			sprite.handheld.Transform(ref Image, Dressing_Id, _Dressing._handheld.__state.run._4);
		}
		else if (Step == 5) {
			sprite.handheld.Transform(ref Image, Dressing_Id, _Dressing._handheld.__state.run._5);
		}
		else if (Step == 8) {
			sprite.handheld.Transform(ref Image, Dressing_Id, _Dressing._handheld.__state.run._8);
		}
	}


	/// <summary>
	/// Plays a footstep only when the step timer fires and the character is neither in liquid nor
	/// submerged at the middle or upper body. Passing true for the last argument also requires
	/// floor contact. The timer toggles Step between 1 and 2, so consecutive steps use alternating
	/// sound variants.
	/// </summary>
	public void Run__Sound__Footstep (Physics__Manager.Physics Phy, int[] Dressing_Id, int State, ref int Step, ref float Timer, float Time_, bool Is_Check_Contact_Bottom = false) {
		// 조건(!) > 접촉 (착지 중 |) > 액체 아님 & 중/상 중첩 아님 > 타이머 측정 >
		if (Is_Check_Contact_Bottom &&
			!Phy.contact.bottom
		) {
			return;
		}

		// The liquid checks come before the timer call in this && chain, so the step and timer are
		// not advanced at all while in liquid.
		if (!mag.physics.Term_Contact_Liquid(Phy) &&
			!mag.physics.Term__Liquid__Contact__Middle_Upper(Phy) &&
			Term_Timer_Step_Loop(ref Step, 1, _run.sound.footstep.step_Max, ref Timer, Time_, true)
		) {
			Run__Sound__Footstep__Play (Phy, Dressing_Id, State, Step);
		}
	}

	/// <summary>
	/// Chooses the sound family from the footwear and the surface, then plays the variant for Step.
	/// The children sound is the default and is kept when no surface test matches in the common
	/// path.
	/// </summary>
	public void Run__Sound__Footstep__Play (Physics__Manager.Physics Phy, int[] Dressing_Id, int State, int Step, bool Is_Check_Contact_Bottom = false) {
		// 조건(!) > 접촉
		if (Is_Check_Contact_Bottom &&
			!Phy.contact.bottom
		) {
			return;
		}

		// 조건(!) > 액체 아님 & 중/상 중첩 아님
		if (!mag.physics.Term_Contact_Liquid(Phy) &&
			!mag.physics.Term__Liquid__Contact__Middle_Upper(Phy)
		) {
			// Modify
			int		Sound_Id = _Sound._id.se.footstep.children._1;

			// Dessing_Type + Dressing_Id
			int		Body_Id = Dressing_Id[_Dressing._type.body];
			// Footwear is checked first. Geta overrides the body rule, and a leather body applies
			// only when the foot item is not geta.
			int		Foot_Id = Dressing_Id[_Dressing._type.foot];

			// 조건) 신발 착용
			if (mag.dressing.Term__Foot__Footstep__Sound__Geta(Foot_Id)) {
				// Geta starts from its own sound, and the geta surface search may replace it with
				// a softer ground sound.
				Set(ref Sound_Id, _Sound._id.se.footstep.geta._1);
				Run__Sound__Footstep__Play__Geta (ref Sound_Id, Phy, State);
			}
			// 조건) 슬립퍼 || 가죽 바디
			else if (mag.dressing.Term__Body__Footstep__Sound__Leather(Body_Id)) {
				// 조건) 지붕 하단행 || 나머지
				int		Y = (int)Phy.position.tile.y + 1;
				// Y is the tile row just below the stored tile position. Below the horizon row the
				// default is the underground leather sound; otherwise it is linoleum.
				if (mag.tile.Under__Horizon(Y)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.leather.underground._1);
				}
				else {
					Set(ref Sound_Id, _Sound._id.se.footstep.leather.linoleum._1);
				};

				// 스위칭
				Run__Sound__Footstep__Play__Leather (ref Sound_Id, Phy, State, Y);
			}
			else {
				// 스위칭
				Run__Sound__Footstep__Play__Common (ref Sound_Id, Phy, State);
			}

			// 사운드 재생
			Run__Sound__Footstep__Play_ (Phy, Sound_Id, Step);
		}
	}

	// [1] 가죽
	private void Run__Sound__Footstep__Play__Leather (ref int Sound_Id, Physics__Manager.Physics Phy, int State, int Y) {
		// Below the horizon, stone and pave are not tested, so those tiles keep the underground
		// default. Above it, stone and pave are both tested, and pave maps to the leather pave
		// sound.
		if (mag.tile.Under__Horizon(Y)) {
			// 횡축 > 콜라이더 깊이 (가장 낮은 곳 플레이어가 우선)
			for (int X = 0; X < _Tile.depth.collider; X++) {
				int Id = Run__Sound__Footstep__Play__Tile_Id(Phy, State, X);

				// 하단
				if (mag.tile_Sprite.term.Term__Footstep__Sound__Grass(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.grass._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Leaf(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.leaf._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Beach(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.beach._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Sand(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.sand._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Snow(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.snow._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Plank(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.plank._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Iron(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.iron._1);
					break;
				}
			}
		}
		else {
			// 횡축 > 콜라이더 깊이 (가장 낮은 곳 플레이어가 우선)
			for (int X = 0; X < _Tile.depth.collider; X++) {
				// Depths are scanned from 0 upward and the first depth with a recognized surface
				// wins. Within one depth, the order of the else-if chain sets the priority, with
				// grass tested first.
				int Id = Run__Sound__Footstep__Play__Tile_Id(Phy, State, X);

				// 하단
				if (mag.tile_Sprite.term.Term__Footstep__Sound__Grass(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.grass._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Leaf(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.leaf._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Stone(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.stone._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Beach(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.beach._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Sand(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.sand._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Snow(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.snow._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Plank(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.plank._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Iron(Id)) {
					Set(ref Sound_Id, _Sound._id.se.footstep.iron._1);
					break;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Pave(Id)) {
					// Only this leather branch maps pave tiles to a sound; the geta and common
					// searches do not test for pave.
					Set(ref Sound_Id, _Sound._id.se.footstep.leather.pave._1);
					break;
				}
			}
		}
	}

	// [1] 게타
	private void Run__Sound__Footstep__Play__Geta (ref int Sound_Id, Physics__Manager.Physics Phy, int State) {
		// 횡축 > 콜라이더 깊이 (가장 낮은 곳 플레이어가 우선)
		for (int X = 0; X < _Tile.depth.collider; X++) {
			// Geta recognizes fewer surfaces than the other paths. Stone, plank and pave tiles
			// keep the geta sound.
			int Id = Run__Sound__Footstep__Play__Tile_Id(Phy, State, X);

			// 하단
			if (mag.tile_Sprite.term.Term__Footstep__Sound__Grass(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.grass._1);
				break;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Leaf(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.leaf._1);
				break;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Beach(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.beach._1);
				break;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Sand(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.sand._1);
				break;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Snow(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.snow._1);
				break;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Iron(Id)) {
				// Iron is the last surface tested for geta. If nothing matches at any depth, the
				// geta default set by the caller is kept.
				Set(ref Sound_Id, _Sound._id.se.footstep.iron._1);
				break;
			}
		}
	}

	// [1] common
	private void Run__Sound__Footstep__Play__Common (ref int Sound_Id, Physics__Manager.Physics Phy, int State) {
		// 횡축 > 콜라이더 깊이 (가장 낮은 곳 플레이어가 우선)
		for (int X = 0; X < _Tile.depth.collider; X++) {
			// Common footwear tests grass, leaf, stone, beach, sand, snow, plank and iron at each
			// depth; on no match the caller's children default stays.
			int Id = Run__Sound__Footstep__Play__Tile_Id(Phy, State, X);

			// 하단
			if (mag.tile_Sprite.term.Term__Footstep__Sound__Grass(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.grass._1);
				break;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Leaf(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.leaf._1);
				break;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Stone(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.stone._1);
				break;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Beach(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.beach._1);
				break;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Sand(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.sand._1);
				break;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Snow(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.snow._1);
				break;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Plank(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.plank._1);
				break;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Iron(Id)) {
				Set(ref Sound_Id, _Sound._id.se.footstep.iron._1);
				break;
			}
		}
	}

	// Tile_Id
	private int Run__Sound__Footstep__Play__Tile_Id (Physics__Manager.Physics Phy, int State, int Depth) {
		// Init
		int		Tile_Id = 0;

		// 조건) 횡축 슬라이딩
		if (mag.character.state.term.standard.Dash_Slide(State)) {
			// 슬라이딩 위치
			int		X = (int)Phy.slide.position.tile.x;
			// During a dash slide the tile is looked up at the slide's own tile position through
			// Origin_Id. Otherwise it comes from the previous-frame tile sample at the
			// middle-bottom-lower slot, first list entry, at the given depth. The initial 0 is
			// always overwritten by one of the two branches.
			int		Y = (int)Phy.slide.position.tile.y;

			// 대입
			Set(ref Tile_Id, mag.tile.Origin_Id(X, Y, Depth));
		}
		else {
			// 대입 > 하단
			Set(ref Tile_Id, Phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.lower].list[0].id[Depth]);
		}

		// 타일 Id
		return Tile_Id;
	}

	// Play
	private void Run__Sound__Footstep__Play_ (Physics__Manager.Physics Phy, int Sound_Id, int Step) {
		// Maps each surface family's first id plus Step to the actual clip: step 1 plays the _1
		// clip and step 2 the _2 clip, at the character's world position. An unlisted Sound_Id or
		// a step other than 1 or 2 plays nothing.
		if (Sound_Id == _Sound._id.se.footstep.grass._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.grass._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.grass._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.leaf._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.leaf._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.leaf._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.stone._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.stone._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.stone._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.beach._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.beach._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.beach._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.sand._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.sand._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.sand._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.snow._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.snow._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.snow._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.plank._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.plank._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.plank._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.iron._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.iron._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.iron._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.children._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.children._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.children._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.leather.linoleum._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.leather.linoleum._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.leather.linoleum._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.leather.pave._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.leather.pave._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.leather.pave._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.leather.underground._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.leather.underground._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.leather.underground._2, Phy.position.world);
			}
		}

		else if (Sound_Id == _Sound._id.se.footstep.slipper._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.slipper._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.slipper._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.geta._1) {
			if (Step == 1) {
				mag.sound.Play(_Sound._id.se.footstep.geta._1, Phy.position.world);
			}
			else if (Step == 2) {
				mag.sound.Play(_Sound._id.se.footstep.geta._2, Phy.position.world);
			}
		}
	}

	/// <summary>
	/// On each timer tick the step is advanced first, then the body and held item are drawn for the
	/// new step, so both always show the same frame.
	/// </summary>
	public void Run__Sprite__Run (ref Player__Image Image, ref int Sprite_Step, ref float Sprite_Timer, int[] Dressing_Id, int Depth_Id) {
		if (Term_Timer(ref Sprite_Timer, time_Interval_Action, true)) {
			Run__Sprite_Step (ref Sprite_Step);
			Run__Standard__Body__Image (ref Image, Dressing_Id, Sprite_Step, Depth_Id);
			Run__Handheld (ref Image, Dressing_Id, Sprite_Step);
		}
	}

	private void Run__Standard__Body__Image (ref Player__Image Image, int[] Dressing_Id, int Sprite_Step, int Depth_Id) {
		// The step and the array length are both passed through Last before the range check, so
		// the index and its bound are converted the same way.
		int		Step = Last(Sprite_Step);
		// An out-of-range step leaves the body sprite unchanged instead of indexing past the end
		// of the frame arrays.
		if (MyExtension.Inside_Equal(Step, 0, Last(_Image.state.run.standard.Length))) {
			// Array__Data_Or_Temp[] > 파라솔 & 파라솔 펼치기
			int		Handheld_Id = Dressing_Id[_Dressing._type.handheld];

			int		Id = 0;
			// With an open umbrella the umbrella run frames are indexed by the same Step, so that
			// array needs at least as many entries as the standard run array.
			if (mag.dressing.handheld.term.Umberlla__Open(Handheld_Id)) {
				Set(ref Id, _Image.state.run.umberlla[Step]);
			}
			else {
				Set(ref Id, _Image.state.run.standard[Step]);
			}

			// Character, Set
			mag.character.sprite.Set__Body(ref Image, Id, Dressing_Id, false, Depth_Id);
		}
	}

	/// <summary>
	/// Carry version of the run tick: advance the step, draw the carry body frame, then reposition
	/// the carried object for that step.
	/// </summary>
	public void Run_Carry_Sprite_Run (ref Player__Image Image, int Kind_Id, int Object_Id, ref int Sprite_Step, ref float Sprite_Timer, int[] Dressing_Id, int Depth_Id) {
		if (Term_Timer(ref Sprite_Timer, time_Interval_Action, true)) {
			Run__Sprite_Step (ref Sprite_Step);
			Run_Carry_Body_Image (ref Image, Dressing_Id, Sprite_Step, Depth_Id);
			Run_Carry_Objects_Position (Kind_Id, Object_Id, Sprite_Step);
		}
	}

	private void Run_Carry_Body_Image (ref Player__Image Image, int[] Dressing_Id, int Sprite_Step, int Depth_Id) {
		// Sprite steps are 1-based and the frame arrays are 0-based, so step 1 reads entry 0.
		int		Step = Sprite_Step - 1;

		if (MyExtension.Inside_Equal(Step, 0, _Image.state.run.carry.Length - 1)) {
			mag.character.sprite.Set__Body(ref Image, _Image.state.run.carry[Step], Dressing_Id, false, Depth_Id);
		}
	}

	/// <summary>
	/// Does nothing unless the kind and object ids pass Term__Kind_Object_Id. Otherwise it moves
	/// the object's root to the run-carry offset on steps 1 and 5, and to the plain carry offset on
	/// every other step.
	/// </summary>
	public void Run_Carry_Objects_Position (int Kind_Id, int Object_Id, int Step) {
		if (mag.objects.Term__Kind_Object_Id(Kind_Id, Object_Id)) {
			// Objects
			Objects__Main	O = mag.objects.kinds[Kind_Id].objects[Object_Id];

			// 조건) 업기 || 내리기
			if (Step == 1 ||
				Step == 5
			) {
				PosSet(O.root, chr.part.objects.position.run_Carry);
			}
			else {
				PosSet(O.root, chr.part.objects.position.carry);
			}
		}
	}

	/// <summary>
	/// Throw-charge version of the run tick, which also moves the charged object every frame.
	/// </summary>
	public void Run_Throw_Charge_Sprite_Run (ref Player__Image Image, int Kind_Id, int Object_Id, ref int Sprite_Step, ref float Sprite_Timer, int[] Dressing_Id, int Depth_Id) {
		if (Term_Timer(ref Sprite_Timer, time_Interval_Action, true)) {
			Run__Sprite_Step (ref Sprite_Step);
			Run_Throw_Charge_Body_Image (ref Image, Dressing_Id, Sprite_Step, Depth_Id);
			Run_Throw_Charge_Objects_Position (Kind_Id, Object_Id, Sprite_Step);
		}
	}

	private void Run_Throw_Charge_Body_Image (ref Player__Image Image, int[] Dressing_Id, int Sprite_Step, int Depth_Id) {
		int		Step = Sprite_Step - 1;

		if (MyExtension.Inside_Equal(Step, 0, _Image.state.run.throw_Charge.Length - 1)) {
			mag.character.sprite.Set__Body(ref Image, _Image.state.run.throw_Charge[Step], Dressing_Id, false, Depth_Id);
		}
	}

	/// <summary>
	/// The object's root sits at the raised throw-charge offset on steps 1 and 5 and at the
	/// standard offset otherwise. It reads the offsets from mag.character rather than from chr.
	/// </summary>
	public void Run_Throw_Charge_Objects_Position (int Kind_Id, int Object_Id, int Step) {
		if (mag.objects.Term__Kind_Object_Id(Kind_Id, Object_Id)) {
			// Objects
			Objects__Main	O = mag.objects.kinds[Kind_Id].objects[Object_Id];

			// 조건) 보폭 최대치 || 보폭 초기화
			if (Step == 1 ||
				Step == 5
			) {
				PosSet(O.root, mag.character.part.objects.position.throw_Charge_Up);
			}
			else {
				PosSet(O.root, mag.character.part.objects.position.throw_Charge_Standard);
			}
		}
	}

	/// <summary>
	/// Bubble-blowing run tick; it changes only the body frame and places no object.
	/// </summary>
	public void Run_Blow_Bubble_Sprite_Run (ref Player__Image Image, ref int Sprite_Step, ref float Sprite_Timer, int[] Dressing_Id, int Depth_Id) {
		if (Term_Timer(ref Sprite_Timer, time_Interval_Action, true)) {
			Run__Sprite_Step (ref Sprite_Step);
			Run_Blow_Bubble_Body_Image (ref Image, Dressing_Id, Sprite_Step, Depth_Id);
		}
	}

	private void Run_Blow_Bubble_Body_Image (ref Player__Image Image, int[] Dressing_Id, int Sprite_Step, int Depth_Id) {
		int		Step = Sprite_Step - 1;

		if (MyExtension.Inside_Equal(Step, 0, _Image.state.run.blow_Bubble.Length - 1)) {
			mag.character.sprite.Set__Body(ref Image, _Image.state.run.blow_Bubble[Step], Dressing_Id, false, Depth_Id);
		}
	}

	/// <summary>
	/// The slash arm angle falls linearly from 360 at time 0 to 0 at 0.2 seconds. For example,
	/// evaluating at 0.1 seconds gives 180.
	/// </summary>
	private void Dash__Init () {
		// 오른팔 슬래쉬 곡선
			_dash.slash.arm_Angle_Anim = AnimationCurve.Linear(0f, 360f, _dash.slash.time, 0f);
	}

	/// <summary>
	/// The dash step loops over 1 to 4 on a 0.04 second timer, and the body is redrawn only on
	/// frames where the timer fires.
	/// </summary>
	public void Dash_Sprite_Run (ref Player__Image Image, ref int Sprite_Step, ref float Sprite_Timer, int State, int Step, int[] Dressing_Id, int Depth_Id) {
		// 조건) 갱신 > 통상
		if (Term_Timer_Step_Loop(ref Sprite_Step, 1, _dash.step, ref Sprite_Timer, _dash.sprite_Time, true)) {
			Dash_Refresh (ref Image, Sprite_Step, State, Step, Dressing_Id, Depth_Id);
		}
	}

	/// <summary>
	/// The bounds check uses the length of the standard dash array for every branch. The carry,
	/// gun-shoot shoot and gun-shoot end arrays are indexed by the same Step_Id, so each needs at
	/// least that many entries. If no branch matches the state, the sprite is left as it was.
	/// </summary>
	public void Dash_Refresh (ref Player__Image Image, int Sprite_Step, int State, int Step, int[] Dressing_Id, int Depth_Id) {
		// Init
		int		Step_Id = Sprite_Step - 1;

		// 조건) 범위 내
		if (MyExtension.Inside_Equal(Step_Id, 0, _Image.state.dash.standard.Length - 1)) {
			
			// 돌진 || 돌진 참격 || 돌진 활강 > 횡축
			if (term.standard.Dash__Standard(State) ||
				term.standard.Dash__Slash(State) ||
				term.standard.Dash_Slide__Standard(State)
			) {
				mag.character.sprite.Set__Body(ref Image, _Image.state.dash.standard[Step_Id], Dressing_Id, false, Depth_Id);
			}
			// 돌진 운반 || 돌진 운반 활강 > 횡축
			else if (term.standard.Dash__Carry(State) ||
				 term.standard.Dash_Slide__Carry(State)
			) {
				// The carry branch also moves the carried object, through Dash_Refresh_Carry.
				Dash_Refresh_Carry (ref Image, Step_Id, Dressing_Id, Depth_Id);
			}
			// 돌진 총기 사격 > 총기 사격
			else if (Term_Dash_Refresh_Gun_Shoot_Shoot(State, Step)) {
				mag.character.sprite.Set__Body(ref Image, _Image.state.dash.gun_Shoot.shoot[Step_Id], Dressing_Id, false, Depth_Id);
			}
			// 돌진 총기 사격 > 총기 시전 종료
			else if (Term_Dash_Refresh_Gun_Shoot_End(State, Step)) {
				mag.character.sprite.Set__Body(ref Image, _Image.state.dash.gun_Shoot.end[Step_Id], Dressing_Id, false, Depth_Id);
			}
		}
	}

	/// <summary>
	/// Draws the carry dash frame, then places the object: at the dash_Carry offset on the first
	/// frame and one unit lower on the others. For example, an offset of (0, 10) becomes (0, 9) on
	/// frames 2 to 4.
	/// </summary>
	private void Dash_Refresh_Carry (ref Player__Image Image, int Step, int[] Dressing_Id, int Depth_Id) {
		mag.character.sprite.Set__Body(ref Image, _Image.state.dash.carry[Step], Dressing_Id, false, Depth_Id);

		// 조건문) 보폭
		if (Step == 0) {
			mag.player.sprite.Objects_Position(mag.character.part.objects.position.dash_Carry);
		}
		else {
			Vector2	Position = mag.character.part.objects.position.dash_Carry + new Vector2(0f, -1f);
			mag.player.sprite.Objects_Position(Position);
		}
	}

	/// <summary>
	/// The shoot frames are used only while the gun-shoot state is at its start step.
	/// </summary>
	private bool Term_Dash_Refresh_Gun_Shoot_Shoot (int State, int Step) {
		// 조건) 돌진 총기 사격 && 실행
		if (State == mag.character.state._id.dash.gun_Shoot.shoot &&
			Step == mag.character.state.standard.action._action.step.start
		) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// End frames are used when the shoot state reaches its end step, or in the separate gun-shoot
	/// end state. A shoot state at any other step draws neither shoot nor end frames.
	/// </summary>
	private bool Term_Dash_Refresh_Gun_Shoot_End (int State, int Step) {
		// 돌진 총기 사격
		if (State == mag.character.state._id.dash.gun_Shoot.shoot) {
			// 조건) 돌진 총기 사격 & 종료
			if (Step == mag.character.state.standard.action._action.step.end) {
				return true;
			}
		}
		// 돌진 총기 사격 > 종료
		else if (State == mag.character.state._id.dash.gun_Shoot.end) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Ground dash effects need floor contact, no liquid at the middle or upper body, and a clear
	/// path in the facing direction.
	/// </summary>
	public bool Term_Dash_Effect_Ground (Physics__Manager.Physics Phy) {
		return Phy.contact.bottom &&
			!mag.physics.Term__Liquid__Contact__Middle_Upper(Phy) &&
			Term_Dash_Effect_Direction(Phy);
	}

	/// <summary>
	/// Returns true only when facing right with no right contact, or facing left with no left
	/// contact. Any other direction value gives false.
	/// </summary>
	public bool Term_Dash_Effect_Direction (Physics__Manager.Physics Phy) {
		// 조건) 우 && !우 접촉
		if (Phy.direction == right) {
			if (!Phy.contact.right) {
				return true;
			}
		}
		// 조건) 좌 && !좌 접촉
		else if (Phy.direction == left) {
			if (!Phy.contact.left) {
				return true;
			}
		}

		// 콜백
		return false;
	}
}
