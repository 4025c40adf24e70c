/*
 * Drives the character's sprite frames and looping arm swings while going up or down stairs and
 * while climbing, and holds the tuning values for both. Each idle animation has a Setup method and
 * a Run method. Setup zeroes a timer the caller owns and builds arm curves from the arm's current
 * angle. Run is called repeatedly; it advances that timer and applies the curves. The caller keeps
 * the timer, step and curves between calls through ref parameters. Sprite methods pick a frame
 * from the walk or climb frame tables, switch to umbrella frames when the held item is an open
 * umbrella, and pass the frame to Set__Body. Init must run first so that the climb direction ids
 * and the slash curve exist.
 */
using UnityEngine;
using static MyExtension;

public class Character__State__Standard__Interact : MyBehaviour
{
	public Manager mag;
	public Character__Manager chr;	
	public Character__Sprite sprite;
	public Character__State__Term term;
	public Character__State__Standard standard;

	//--------------------------------------------------
	//初始化
	//--------------------------------------------------
	public void Init(){
		Climb_Init ();
	}
	//--------------------------------------------------
	//上階梯設定
	//--------------------------------------------------
	public class _Stair{
		/// <summary>
		/// Number of sprite steps in one stair loop; both stair sprite runs pass it as the upper
		/// bound of the step counter.
		/// </summary>
		public readonly int step = 6;

		//速度
		public Speed speed = new Speed();
		public class Speed{
			public readonly float x_Rate = 0.75f;//水平倍率
			public readonly float ratio = 2f;
		}
		//動畫
		public Idle idle = new Idle();
		public class Idle{
			public Animation animation = new Animation();//動畫
			public class Animation{
				public readonly float time = 2;
				public Offset offset = new Offset();
				public class Offset{
					public readonly float angle = 10;//水平角度(左),負值往前(右)
				}
			}
		}
	}
	public _Stair _stair = new _Stair();
	//--------------------------------------------------
	//上階梯圖片
	//--------------------------------------------------
	public void Stair_Up_Sprite_Run(ref Player__Image Image , ref int Sprite_Step , ref float Sprite_Timer , int[] Dressing_Id , int Depth_Id){
		// Redraws only when Term_Timer_Step_Loop returns true; on other calls Image is left as it
		// is.
		if (Term_Timer_Step_Loop(ref Sprite_Step , 1 , _stair.step , ref Sprite_Timer ,
			time_Interval_Action ,
			true)
		){
			int id = Last (Sprite_Step);
			// Going up uses the back-walk frames. The range check uses the standard table's
			// length, and the umbrella table is read with the same id, so the umbrella table needs
			// at least as many entries.
			if (Inside_Equal (
				id,
				0 , Last (_Image.state.walk.back.standard.Length)
			)) {
				int hand = Dressing_Id [_Dressing._type.handheld];
				int set = 0;
				// An open umbrella switches to the umbrella frame for the same step.
				if (mag.dressing.handheld.term.Umberlla__Open (hand)) {
					Set (ref set , _Image.state.walk.back.umberlla [id]);
				} else {
					Set (ref set , _Image.state.walk.back.standard [id]);
				}
				mag.character.sprite.Set__Body (
					ref Image,
					set,
					Dressing_Id, false,
					Depth_Id
				);
			}
		}
	}
	//--------------------------------------------------
	//上階梯閒置動畫
	//--------------------------------------------------
	public void Stair_Up_Idle_Animation_Setup(
		Player__Image Image,
		int[] Dressing_Id ,
		ref float Timer,
		ref AnimationCurve Arm_Right_Root , ref AnimationCurve Arm_Left_Root
	){
		// Restarting the timer at zero lines it up with the first key of the new curves.
		Zero (ref Timer);
		int hand = Dressing_Id [_Dressing._type.handheld];
		float time = _stair.idle.animation.time;
		// With an open umbrella the right-arm curve is not rebuilt, and Run also leaves that arm
		// alone. Setup and Run must therefore see the same Dressing_Id, or Run would evaluate
		// whatever curve the caller held before.
		if (!mag.dressing.handheld.term.Umberlla__Open (hand)) {
			float right_Upper = AngleZ (Image.arm_Right_Upper_Root);
			Arm_Right_Root = new AnimationCurve (
				new Keyframe (0 , right_Upper),
			    new Keyframe (Half (time),
					right_Upper + Opposite (_stair.idle.animation.offset.angle)
				),
				new Keyframe (time , right_Upper)
			);
		}
		float left_Upper = AngleZ (Image.arm_Left_Upper_Root);
		// The keys go from the start angle, to the start plus the offset at mid-time, and back to
		// the start, so each loop ends where it began. For example, a left arm at 30 reads 40 at
		// the middle key and 30 again at time 2.
		Arm_Left_Root = new AnimationCurve (
			new Keyframe (0 , left_Upper),
			new Keyframe (Half (time),
				left_Upper + _stair.idle.animation.offset.angle
			),
			new Keyframe (time , left_Upper)
		);
	}
	public void Stair_Up_Idle_Animation_Run(
		Player__Image Image,
		int[] Dressing_Id ,
		ref float Timer,
		AnimationCurve Arm_Right_Root , AnimationCurve Arm_Left_Root
	){
		// Advances the timer with the same idle time that the curve keys span, from 0 to
		// _stair.idle.animation.time, so the timer and the curves share one period.
		Term_Timer (ref Timer , _stair.idle.animation.time , true);
		int hand = Dressing_Id [_Dressing._type.handheld];
		if (!mag.dressing.handheld.term.Umberlla__Open (hand)) {
			AngleSet (Image.arm_Right_Upper_Root , Arm_Right_Root.Evaluate (Timer));
		}
		AngleSet (Image.arm_Left_Upper_Root , Arm_Left_Root.Evaluate (Timer));
	}
	//--------------------------------------------------
	//下階梯圖片
	//--------------------------------------------------
	public void Stair_Down_Sprite_Run(ref Player__Image Image , ref int Sprite_Step , ref float Sprite_Timer , int[] Dressing_Id , int Depth_Id){
		if (Term_Timer_Step_Loop(ref Sprite_Step , 1 , _stair.step , ref Sprite_Timer ,
			time_Interval_Action ,
			true)
		){
			// Stair_Down_Sprite_Refresh is public and can also be called on its own to redraw the
			// current step without advancing the timer.
			Stair_Down_Sprite_Refresh (ref Image , Sprite_Step , Dressing_Id , Depth_Id);
		}		
	}
	public void Stair_Down_Sprite_Refresh(ref Player__Image Image , int Sprite_Step , int[] Dressing_Id , int Depth_Id){
		int id = Last (Sprite_Step);
		// Going down uses the front-walk frames, with the same rule as going up: the umbrella
		// table must have at least as many entries as the standard one.
		if (Inside_Equal (
			id,
			0 , Last (_Image.state.walk.front.standard.Length)
		)) {
			int hand = Dressing_Id [_Dressing._type.handheld];
			int set = 0;
			if (mag.dressing.handheld.term.Umberlla__Open (hand)) {
				Set (ref set , _Image.state.walk.front.umberlla [id]);
			} else {
				Set (ref set , _Image.state.walk.front.standard [id]);
			}
			mag.character.sprite.Set__Body (
				ref Image,
				set,
				Dressing_Id, false,
				Depth_Id
			);
		}
	}
	//--------------------------------------------------
	//下階梯閒置動畫
	//--------------------------------------------------
	public void Stair_Down_Idle_Animation_Setup(
		Player__Image Image,
		int[] Dressing_Id,
		ref float Timer,
		ref AnimationCurve Arm_Right_Root , ref AnimationCurve Arm_Left_Root
	){
		Zero (ref Timer);
		int hand = Dressing_Id [_Dressing._type.handheld];
		float time = _stair.idle.animation.time;
		// Going down mirrors going up. The right arm always swings, by plus the offset, and the
		// left arm is the one skipped when the umbrella is open.
		float right_Upper = AngleZ (Image.arm_Right_Upper_Root);
		Arm_Right_Root = new AnimationCurve (
			new Keyframe (0 , right_Upper),
			new Keyframe (Half (time),
				right_Upper + _stair.idle.animation.offset.angle
			),
			new Keyframe (time , right_Upper)
		);
		if (!mag.dressing.handheld.term.Umberlla__Open (hand)) {
			float left_Upper = AngleZ (Image.arm_Left_Upper_Root);
			Arm_Left_Root = new AnimationCurve (
				new Keyframe (0 , left_Upper),
				new Keyframe (Half (time),
					left_Upper + Opposite (_stair.idle.animation.offset.angle)
				),
				new Keyframe (time , left_Upper)
			);
		}
	}
	public void Stair_Down_Idle_Animation_Run(
		Player__Image Image,
		int[] Dressing_Id, 
		ref float Timer,
		AnimationCurve Arm_Right_Root , AnimationCurve Arm_Left_Root
	){
		Term_Timer (ref Timer , _stair.idle.animation.time , true);
		int hand = Dressing_Id [_Dressing._type.handheld];
		AngleSet (Image.arm_Right_Upper_Root , Arm_Right_Root.Evaluate (Timer));
		// Must match the umbrella check in Stair_Down_Idle_Animation_Setup, which leaves
		// Arm_Left_Root unbuilt when the umbrella is open.
		if (!mag.dressing.handheld.term.Umberlla__Open (hand)) {
			AngleSet (Image.arm_Left_Upper_Root , Arm_Left_Root.Evaluate (Timer));
		}
	}
	//--------------------------------------------------
	//爬設定
	//--------------------------------------------------
	private void Climb_Init(){
		// Climb_Init_Animation reads standard.action, so standard must be assigned before Init
		// runs.
		Climb_Init_Direction ();
		Climb_Init_Animation ();
	}
	//方向
	private void Climb_Init_Direction(){
		// begin is shared through ref across the four Order calls, so the ids that up, down, left
		// and right receive depend on this call order.
		int begin = -1;
		Order (ref begin , ref _climb.direction.up);
		Order (ref begin , ref _climb.direction.down);
		Order (ref begin , ref _climb.direction.left);
		Order (ref begin , ref _climb.direction.right);
	}
	//切換
	private void Climb_Init_Animation(){
		// A straight line from the slash down-start angle at time 0 to angle 0 at
		// _climb.slash.time (0.15). For example, a start of 45 evaluates to 22.5 at 0.075.
		_climb.slash.arm_Angle_Anim = AnimationCurve.Linear (
			0 ,
			standard.action._slash.arm_Angle_Animation.down.start ,
			_climb.slash.time ,
			0
		);
	}
	//--------------------------------------------------
	//爬設定
	//--------------------------------------------------
	public class _Climb{
		//方向
		public Direction direction = new Direction();
		public class Direction{
			/// <summary>
			/// These are filled by Climb_Init_Direction and stay 0 until Init runs.
			/// </summary>
			public int up;
			public int down;
			public int left;
			public int right;
		}
		//速度
		public Speed speed = new Speed();
		public class Speed{
			public readonly float x_Rate = 0.5f;//水平倍率
			public readonly float fast_Rate = 2f;
		}
		//圖片
		public Sprite sprite = new Sprite();
		public class Sprite{
			public readonly float time = 0.1f;
			public readonly float fast_Rate = 0.75f;
		}
		//斜爬
		public Slash slash = new Slash();
		public class Slash{
			public readonly float time = 0.15f;
			/// <summary>
			/// Built in Climb_Init_Animation; it is null until Init runs.
			/// </summary>
			public AnimationCurve arm_Angle_Anim;//角度
		}
		//閒置
		public Idle idle = new Idle();
		public class Idle{
			public Animation animation = new Animation();//動畫
			public class Animation{
				public readonly float time = 2;
				public Offset offset = new Offset();
				public class Offset{
					public readonly float angle = 10;//水平角度(左),負值往前(右)
				}
			}
		}
	}
	public _Climb _climb = new _Climb();
	public void Climb__Sprite__Refresh(ref Player__Image Image , int Sprite_Step , int[] Dressing_Id , int Depth_Id){
		// Sprite_Step is treated as 1-based, so step 1 reads move[0]. Only an id that passes
		// Inside_Equal against 0 and Length - 1 draws; any other step leaves Image unchanged.
		int id = Sprite_Step - 1;
		if (Inside_Equal (
			id,
			0 , _Image.state.climb.move.Length - 1
		)) {
			sprite.Set__Body (
				ref Image,
				_Image.state.climb.move [id],
				Dressing_Id, false,
				Depth_Id
			);
		}
	}
	public void Climb_Blow_Bubble_Move_Refresh(ref Player__Image Image , int Sprite_Step , int[] Dressing_Id , int Depth_Id){
		// Uses the same step-to-index rule as Climb__Sprite__Refresh, over the blow-bubble frame
		// table.
		int id = Sprite_Step - 1;
		if (Inside_Equal (
			id,
			0 , _Image.state.climb.blow_Bubble.move.Length - 1
		)) {
			sprite.Set__Body (
				ref Image,
				_Image.state.climb.blow_Bubble.move [id],
				Dressing_Id, false,
				Depth_Id
			);
		}
	}
	//閒置動畫
	public void Climb_Idle_Animation_Setup(
		Player__Image Image,
		int[] Dressing_Id ,
		ref int Animation , 
		ref float Timer,
		ref AnimationCurve Arm_Right_Root , ref AnimationCurve Arm_Left_Root
	){
		// Same shape as the stair-up idle, but with the climb timing and offset: the right arm is
		// skipped with an open umbrella and the left arm always swings.
		Zero (ref Timer);
		int hand = Dressing_Id [_Dressing._type.handheld];
		float time = _climb.idle.animation.time;
		if (!mag.dressing.handheld.term.Umberlla__Open (hand)) {
			float right_Upper = AngleZ (Image.arm_Right_Upper_Root);
			Arm_Right_Root = new AnimationCurve (
				new Keyframe (0 , right_Upper),
				new Keyframe (Half (time),
					right_Upper + Opposite (_climb.idle.animation.offset.angle)
				),
				new Keyframe (time , right_Upper)
			);
		}
		float left_Upper = AngleZ (Image.arm_Left_Upper_Root);
		Arm_Left_Root = new AnimationCurve (
			new Keyframe (0 , left_Upper),
			new Keyframe (Half (time),
				left_Upper + _climb.idle.animation.offset.angle
			),
			new Keyframe (time , left_Upper)
		);
	}
	public void Climb_Idle_Animation_Run(
		Player__Image Image,
		int[] Dressing_Id, 
		int Animation ,
		ref float Timer,
		AnimationCurve Arm_Right_Root , AnimationCurve Arm_Left_Root
	){
		// The right-arm skip must match the umbrella check in Climb_Idle_Animation_Setup, which
		// leaves Arm_Right_Root unbuilt when the umbrella is open.
		Term_Timer (ref Timer , _climb.idle.animation.time , true);
		int hand = Dressing_Id [_Dressing._type.handheld];
		if (!mag.dressing.handheld.term.Umberlla__Open (hand)) {
			AngleSet (Image.arm_Right_Upper_Root , Arm_Right_Root.Evaluate (Timer));
		}
		AngleSet (Image.arm_Left_Upper_Root , Arm_Left_Root.Evaluate (Timer));
	}
}
