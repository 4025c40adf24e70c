/*
 * Runs one fish object on top of a shared Objects__Main instance (om), using a small state
 * machine: swim, flounder, charge and jump, plus carry, pick-down and throw entry points called
 * from outside. Init must run once after om is assigned. It copies om.mag, numbers the state ids,
 * builds the physics body and sprites, and starts the fish falling. Each frame _Update runs the
 * current state, then Physics, whose Physics_State_Renew switches states. Liquid contact leads to
 * swim, leaving liquid leads to fall, and landing leads to flounder or charge at random. Charge
 * always ends in a jump. Sprite names are rebuilt from a per-fish base array plus a state suffix.
 */
using UnityEngine;
using System;


/// <summary>
/// Fields marked readonly inside the nested classes hold fixed tuning values; the plain fields hold
/// runtime state shared between the state methods.
/// </summary>
public class Objects__Fish : MyBehaviour
{
		//ManagerのMagを入れる変数
		[HideInInspector]
		public Manager mag;
		[HideInInspector]
		public Objects__Main om;

		[HideInInspector]
		[NonSerialized]
		public int step;
		[HideInInspector]
		[NonSerialized]
		public float timer;
		[HideInInspector]
		[NonSerialized]
		public float time;


		/// <summary>
		/// Base sprite names, one per entry of om.sprite_Names, so _Sprite_Name_Set can copy it
		/// over that array before adding a state suffix.
		/// </summary>
		private string[]	sprite_Names;

		[Serializable]
		public class States
		{
			[Serializable]
			public class Id
			{
				/// <summary>
				/// Filled by State__Init from mag.objects.__state._id.standard and compared against
				/// om.state in State__Update and Physics_State_Renew.
				/// </summary>
				public int swim;
				public int change_Direction;
				public int flounder;
				public int charge;
				public int jump;
			}
	
			[Serializable]
			public class Swim
			{
				[Serializable]
				public class Step
				{

					public int swim;
					public int change_Direction;
				}

				[Serializable]
				public class Speed
				{
					[Serializable]
					public class Target
					{
						public float x;
						public float y;
					}

					[Serializable]
					public class Accelerate
					{
						public float x;
						public float y;
					}


					/// <summary>
					/// target is redrawn on each swim cycle; accelerate holds target minus current
					/// speed at draw time and is passed to om.Speed_Accelerate every frame.
					/// </summary>
					public Target target = new Target ();
					public Accelerate accelerate = new Accelerate ();

					/// <summary>
					/// target.x is drawn between MyExtension.Opposite(x) and x; y and
					/// y_Ratio_By_Margin go to om.Speed_Y_Dive_Set.
					/// </summary>
					public readonly float x = 40; //横方向
					public readonly float y = 20; //縦方向
					public readonly float y_Ratio_By_Margin = 2;

					/// <summary>
					/// Used in Physics_State_Renew when a fish that is not swimming enters liquid:
					/// a horizontal speed of 40 becomes 10.
					/// </summary>
					public readonly float in_Water_Rate = 0.25f; //為で速度を耐える際に合わせる比率
				}

				[Serializable]
				public class Times
				{
					/// <summary>
					/// Length of one swim cycle, drawn by om.Timer_Random; when it runs out
					/// State_Swim picks a new target.
					/// </summary>
					public readonly float min = 0.5f;
					public readonly float max = 5;
				}

				[Serializable]
				public class Sprite
				{
					[Serializable]
					public class Numbers
					{
						public readonly int min = 1;
						/// <summary>
						/// Drawn with max + 1 because the int overload of Random.Range excludes its
						/// upper bound, giving 1 to 5 animation loops per burst.
						/// </summary>
						public readonly int max = 5; //5
					}

					[Serializable]
					public class Interval
					{
						public readonly float swim = 0.1f;
						public readonly float change_Direction = 0.075f;
					}

					[Serializable]
					public class Times
					{
						public readonly float min = 0.5f;
						public readonly float max = 5;
					}


					/// <summary>
					/// Loops left in the current swim burst. At zero the animation pauses until
					/// timer reaches time, which is drawn between times.min and times.max.
					/// </summary>
					public int number;

					public float timer;
					public float time;


					public Numbers numbers = new Numbers ();

					/// <summary>
					/// Frames per animation loop; Term_Timer_Step_Loop runs sprite.step from 1 up
					/// to this value.
					/// </summary>
					public readonly int step = 2;

					public Interval interval = new Interval ();
					public Times times = new Times ();
				}

				[Serializable]
				public class Effect
				{
					[Serializable]
					public class _Position
					{
						/// <summary>
						/// Bubble offset from the body, chosen by size in Init_State_Swim and
						/// passed to mag.physics.Position_Offset.
						/// </summary>
						public readonly Vector2 small = new Vector2 (5, 2);
						public readonly Vector2 middle = new Vector2 (7, 3);
					}

					[Serializable]
					public class Interval
					{
						/// <summary>
						/// Seconds between bubbles, drawn again after each bubble check.
						/// </summary>
						public readonly float min = 2;
						public readonly float max = 3;
					}


					/// <summary>
					/// Cleared by State_Set and State_Carry but not by State_Swim. The bubble timer
					/// therefore restarts only when swimming begins from another state, not on
					/// every new swim cycle.
					/// </summary>
					public bool is_Active;

					public Vector2 position;


					public _Position _position = new _Position ();

					public Interval interval = new Interval ();
				}


				public Step	step = new Step ();
	
				public Speed speed = new Speed (); //Speed
				public Times times = new Times ();
	
				public Sprite sprite = new Sprite (); //スプライトの数とかタイマーとか間隔とか
	
				public Effect effect = new Effect (); //Effect
			}

			[Serializable]
			public class Flounder
			{
				[Serializable]
				public class Numbers
				{
					/// <summary>
					/// min is left at 0, so a flounder can have no loops; the first flounder frame
					/// set in State_Flounder then stays shown.
					/// </summary>
					public readonly int min;
					public readonly int max = 5;
				}

				[Serializable]
				public class Times
				{
					public readonly float min = 0.5f;
					public readonly float max = 3;
				}

				[Serializable]
				public class Sprite
				{
					public readonly int step = 2;

					public readonly float interval = 0.1f;
				}


				public int number;
				
				
				public Numbers numbers = new Numbers ();

				public Times times = new Times ();

				public Sprite sprite = new Sprite ();
			}

			[Serializable]
			public class Charge
			{
				/// <summary>
				/// Charge lasts this many seconds before State_Charge_Update starts a jump.
				/// </summary>
				public readonly float time = 0.075f;
			}

			[Serializable]
			public class Jump
			{
				[Serializable]
				public class States
				{
					/// <summary>
					/// Sub-states given to State_Jump: fall zeroes vertical speed, jump sets a
					/// random launch speed, and _throw keeps the current speed.
					/// </summary>
					public int fall;
					public int jump;
					public int _throw;
				}

				[Serializable]
				public class Speeds
				{
					[Serializable]
					public class X
					{
						/// <summary>
						/// min is left at 0, so horizontal launch speed is drawn from 0 to 50
						/// before being multiplied by om.phy.direction.
						/// </summary>
						public readonly float min;
						public readonly float max = 50;
					}

					[Serializable]
					public class Y
					{
						public readonly float min = 10;
						public readonly float max = 90;
					}
				

					public X x = new X ();
					public Y y = new Y ();
				}


				public int	state;
				

				public States states = new States ();

				public Speeds speeds = new Speeds ();
			}

			[Serializable]
			public class _Throw
			{
				/// <summary>
				/// State_Throw keeps this share of horizontal speed: 20 becomes 5.
				/// </summary>
				public readonly float speed_Down_Rate = 0.25f;
			}
		

			public Id	id = new Id ();

			public Swim	swim = new Swim ();

			public Flounder flounder = new Flounder ();

			public Charge charge = new Charge ();

			public Jump jump = new Jump ();

			public _Throw _throw = new _Throw ();
		}

		public States	states = new States ();



		[Serializable]
		public class Sprite
		{
			[Serializable]
			public class Position
			{
				[Serializable]
				public class Small
				{
					/// <summary>
					/// Pivot Y offsets per size. Init_Sprite copies the matching pair into standard
					/// and carry; State_Carry applies carry, and State_Pick_Down and State_Throw
					/// restore standard.
					/// </summary>
					public readonly float standard = 2.5f;
					public readonly float carry = 2.5f;
				}

				[Serializable]
				public class Middle
				{ 
					public readonly float standard = 3.5f;
					public readonly float carry = 3.5f;
				}


				public float standard;
				public float carry;


				public Small small = new Small ();

				public Middle middle = new Middle ();
			}

			[Serializable]
			public class Size
			{
				/// <summary>
				/// Sprite size passed to om._Sprites_Size in Init_Sprite, chosen by fish size.
				/// </summary>
				public readonly int small = 16;
				public readonly int middle = 32;
			}


			/// <summary>
			/// step is the current animation frame, moved from 1 to a state's step count by
			/// Term_Timer_Step_Loop; timer and time pace it.
			/// </summary>
			public int	step;
			public int	step_Min;
			public int	step_Max;

			public float timer;
			public float time;


			public Position position = new Position ();

			public Size size = new Size ();
		}

		public Sprite	sprite = new Sprite ();


		//-----------------------------------

		//Sprite
		private readonly string	sprite_Name = "Objects_Fish";


		[Serializable]
		public class _Effect
		{
			/// <summary>
			/// Bubble timer, reset by Effect_Time and checked in State_Swim_Update.
			/// </summary>
			public float timer;
			public float time;
		}

		[Serializable]
		public class _Physics
		{
			[Serializable]
			public class Size
			{
				/// <summary>
				/// Active body size, copied from small or middle in Init_Physics; half its height
				/// becomes the effect Y offset in Init.
				/// </summary>
				public float width;
				public float height;
			}

			[Serializable]
			public class Small
			{
				[Serializable]
				public class Size
				{
					public readonly float width = 8;
					public readonly float height = 5;
				}


				public Size size = new Size ();
			}

			[Serializable]
			public class Middle
			{
				[Serializable]
				public class Size
				{
					public readonly float width = 12;
					public readonly float height = 7;
				}


				public Size	size = new Size ();
			}


			public readonly float heading; //_Collider.Headingの数字を入れる


			public Size	size = new Size ();

			/// <summary>
			/// gravity and fall_limit are copied into om._physics in Init_Physics; fall_Speed is
			/// passed to om.Term__Speed_Y__Heading in Physics_After.
			/// </summary>
			public readonly float gravity = 150;

			public readonly float fall_limit = -150;
		
			public readonly float fall_Speed = -130;

			public Small	small = new Small ();

			public Middle	middle = new Middle ();
		}


		public _Effect	_effect = new _Effect ();

		public _Physics	_physics = new _Physics ();




		/// <summary>
		/// mag must be set first because the size checks in the Init_ methods read it, and
		/// Init_Physics must run before the line below reads _physics.size. Ends in the jump state
		/// with the fall sub-state, so a new fish falls until it lands or touches liquid.
		/// </summary>
		public void Init (int Direction)
		{
				mag = om.mag;
		
				State__Init ();

				Init_State_Swim ();
				Init_State_Jump ();

				Init_Physics ();
				Init_Sprite ();



				// For a small fish the height is 5, so the offset is 2.5.
				Set (ref om._effect.position_Y_Offset, _physics.size.height.Half ());

				om.Direction_Init (Direction);
				om.Speed_Zero ();


				State_Jump (states.jump.states.fall);
		}
		



	//------------------

		//Sprite
		private void Init_Sprite ()
		{
				Trues (om.objs);

				PosSetsY (om.objs, -0.5f);
				om._Sprites_Depth (_Sprite.depth.objects_Back);


				// Sized to match om.sprite_Names so that Sets in _Sprite_Name_Set lines up entry
				// for entry.
				sprite_Names = new string[om.sprite_Names.Length];

				Sets (ref sprite_Names, sprite_Name);


				// If the kind is neither small nor middle, the positions stay 0 and no size suffix
				// is added.
				if (Term__Small ()) {
						Set (ref sprite.position.standard, sprite.position.small.standard);
						Set (ref sprite.position.carry, sprite.position.small.carry);


						om._Sprites_Size (sprite.size.small);


						Strings_Add (ref sprite_Names, str_Small);
				} else if (Term__Middle ()) {
						Set (ref sprite.position.standard, sprite.position.middle.standard);
						Set (ref sprite.position.carry, sprite.position.middle.carry);


						om._Sprites_Size (sprite.size.middle);

						Strings_Add (ref sprite_Names, str_Middle);
				}
		

				PosSetY (om.pivot, sprite.position.standard);


				// The first three entries get the Back, Front and Eyes suffixes after the common
				// prefix and size suffix; the state suffix is added later per state.
				int number = 0;

				String_Add (ref sprite_Names[number], str_Back);
				++number;

				String_Add (ref sprite_Names[number], str_Front);
				++number;

				String_Add (ref sprite_Names[number], str_Eyes);
				++number;



				// Color pair chosen from om.kind_Id; each test matches both the small and middle
				// id of one color, and the first match wins.
				if (Term__Color__Red ()) {
						om._Sprite_Color (_Palette._red._2_5, _Palette._red._1);
				} else if (Term__Color__Orange ()) {
						om._Sprite_Color (_Palette._orange.a._2, _Palette._orange.b._1);
				} else if (Term__Color__Yellow ()) {
						om._Sprite_Color (_Palette._orange.b._2, _Palette._yellow._3);
				} else if (Term__Color__Green_A ()) {
						om._Sprite_Color (_Palette._green.a._3, _Palette._green.a._1);
				} else if (Term__Color__Green_B ()) {
						om._Sprite_Color (_Palette._green.b._3, _Palette._green.b._2);
				} else if (Term__Color__Greenblue ()) {
						om._Sprite_Color (_Palette._greenblue._3, _Palette._greenblue._1);
				} else if (Term__Color__Blue_A ()) {
						om._Sprite_Color (_Palette._blue.a._2, _Palette._blue.a._1);
				} else if (Term__Color__Blue_B ()) {
						om._Sprite_Color (_Palette._blue.b._2_5, _Palette._blue.b._1);
				} else if (Term__Color__Purple ()) {
						om._Sprite_Color (_Palette._purple.b._2, _Palette._purple.b._1);
				} else if (Term__Color__Pink ()) {
						om._Sprite_Color (_Palette._pink.b._2, _Palette._pink.b._1);
				} else if (Term__Color__Brown_B ()) {
						om._Sprite_Color (_Palette._brown.b._2_5, _Palette._brown.b._1);
				} else if (Term__Color__Grey ()) {
						om._Sprite_Color (_Palette._grey._50, _Palette._grey._30);
				} else if (Term__Color__Black ()) {
						om._Sprite_Color (_Palette._grey._70, _Palette._grey._50);
				} else if (Term__Color__White ()) {
						om._Sprite_Color (_Palette._grey._15, _Palette.white);
				}


				om._Sprite_Color (_Palette.white, 2);
		}


		/// <summary>
		/// Speed_Add_Zero runs before the state update, and Position_Save after physics, so saved
		/// positions are those after this frame's movement. A carried fish skips physics and only
		/// animates.
		/// </summary>
		public void _Update ()
		{
				if (om.Term_Update ()) {
						if (om.Term_Is_Display (false)) {
								om.Speed_Add_Zero ();


								State__Update ();


								Physics ();


								om.Position_Save ();
						} else {
								om.Display_Outside_Check_Remove ();
						}
				} else if (om.Term_Carry ()) {
						State_Carry_Update ();
				}
		}




		private void State__Init ()
		{
				int number = mag.objects.__state._id.standard;
		
				Order (ref number, ref states.id.swim);
				Order (ref number, ref states.id.change_Direction);
				Order (ref number, ref states.id.flounder);
				Order (ref number, ref states.id.charge);
				Order (ref number, ref states.id.jump);
		}



		private void State__Update ()
		{
				if (om.state == states.id.swim) {
						State_Swim_Update ();
				} else if (om.state == states.id.flounder) {
						State_Flounder_Update ();
				} else if (om.state == states.id.charge) {
						State_Charge_Update ();
				} else if (om.state == states.id.jump) {
						State_Jump_Update ();
				}
		}



		/// <summary>
		/// Every state change except swim goes through here, which clears the bubble flag.
		/// </summary>
		private void State_Set (int State)
		{
				Set (ref om.state, State);


				Active (ref states.swim.effect.is_Active, false);
		}

		/// <summary>
		/// Random.Range(0, 2) returns 0 or 1, so flounder and charge are equally likely.
		/// </summary>
		private void State_Ground ()
		{
				int number = UnityEngine.Random.Range (0, 2);

				if (number == 0) {
						State_Flounder ();
				} else if (number == 1) {
						State_Charge ();
				}
		}



//-----------------------------------

		private void Init_State_Swim ()
		{
				int number = 0;

				Order (ref number, ref states.swim.step.swim);
				Order (ref number, ref states.swim.step.change_Direction);


				if (Term__Small ()) {
						Set (ref states.swim.effect.position, states.swim.effect._position.small);
				} else {
						Set (ref states.swim.effect.position, states.swim.effect._position.middle);
				}
		}


		//ターゲットとなる仮める地点のセットをここでする
		public void State_Swim ()
		{
				// Sets om.state directly rather than through State_Set, so an active bubble flag
				// survives repeated swim cycles.
				Set (ref om.state, states.id.swim);


				Sprite_Direction_Positive ();





				bool change_Direction = false;


				Set (ref states.swim.speed.target.x, UnityEngine.Random.Range (MyExtension.Opposite (states.swim.speed.x), states.swim.speed.x));


				// If the new target points against the facing, horizontal speed is zeroed and the
				// direction flipped. Facing left with target.x 12 does this, and the
				// change-direction animation plays.
				if (om.phy.direction == left) {
						if (states.swim.speed.target.x > 0) {
								Active (ref change_Direction, true);

								State_Swim_Change_Direction ();
						}
				} else if (om.phy.direction == right) {
						if (states.swim.speed.target.x < 0) {
								Active (ref change_Direction, true);

								State_Swim_Change_Direction ();
						}
				}



				om.Speed_Y_Dive_Set (ref states.swim.speed.target.y, states.swim.speed.y, states.swim.speed.y_Ratio_By_Margin);



				// Acceleration is the gap at the moment of choosing: target 30 and current 10 give
				// 20.
				Set (ref states.swim.speed.accelerate.x, states.swim.speed.target.x - om.phy.speed.x);
				Set (ref states.swim.speed.accelerate.y, states.swim.speed.target.y - om.phy.speed.y);



				if (change_Direction == false) {
						Set (ref step, states.swim.step.swim);
						Set (ref sprite.time, states.swim.sprite.interval.swim);

						_Sprite_Name_Set (str_Swim);
				} else {
						Set (ref step, states.swim.step.change_Direction);
						Set (ref sprite.time, states.swim.sprite.interval.change_Direction);

						_Sprite_Name_Set (str_Change_Direction);
				}


				Set (ref sprite.step, 1); 
				Set (ref sprite.timer, 0);
						
				_Sprite_Refresh_Array (sprite.step);



				Set (ref states.swim.sprite.number, UnityEngine.Random.Range (states.swim.sprite.numbers.min, states.swim.sprite.numbers.max + 1));

				om.Timer_Random (ref states.swim.sprite.timer, ref states.swim.sprite.time, states.swim.sprite.times.min, states.swim.sprite.times.max);



				// The bubble timer starts only if the flag was cleared by a non-swim state.
				if (states.swim.effect.is_Active == false) {
						Active (ref states.swim.effect.is_Active);

						Effect_Time (UnityEngine.Random.Range (states.swim.effect.interval.min, states.swim.effect.interval.max));
				}


				om.Timer_Random (ref timer, ref time, states.swim.times.min, states.swim.times.max);
		}

		private void State_Swim_Change_Direction ()
		{
				Set (ref om.phy.speed.x, 0);

				om.Direction_Change ();
		}


		private void State_Swim_Update ()
		{
				om.Speed_Accelerate (ref om.phy.speed.x, states.swim.speed.target.x, states.swim.speed.accelerate.x);
				om.Speed_Accelerate (ref om.phy.speed.y, states.swim.speed.target.y, states.swim.speed.accelerate.y);

				om.Speed_Add_Timer ();



				//Sprite_Animation
				if (step == states.swim.step.swim) {
						if (states.swim.sprite.number > 0) {
								// Each time the loop wraps back to frame 1, one burst loop is used
								// up. Once none are left, the else branch waits for the pause
								// timer and then draws a new burst.
								if (Term_Timer_Step_Loop (ref sprite.step, 1, states.swim.sprite.step, ref sprite.timer, sprite.time)) {
										_Sprite_Refresh_Array (sprite.step);


										if (sprite.step == 1) {
												states.swim.sprite.number --;
										}
								}
						} else	{
								if (Term_Timer (ref states.swim.sprite.timer, states.swim.sprite.time)) {
										Set (ref states.swim.sprite.number, UnityEngine.Random.Range (states.swim.sprite.numbers.min, states.swim.sprite.numbers.max + 1));

										om.Timer_Random (ref states.swim.sprite.timer, ref states.swim.sprite.time, states.swim.sprite.times.min, states.swim.sprite.times.max);
								}
						}
				} else if (step == states.swim.step.change_Direction) {
						// The change-direction animation plays through once; when it wraps to
						// frame 1 it switches back to the swim frames.
						if (Term_Timer_Step_Loop (ref sprite.step, 1, states.swim.sprite.step, ref sprite.timer, sprite.time)) {
								if (sprite.step == 1) {
										Set (ref step, states.swim.step.swim);
										Set (ref sprite.time, states.swim.sprite.interval.swim);

										_Sprite_Name_Set (str_Swim);
										_Sprite_Refresh_Array (sprite.step);
								}
						}
				}



				// The interval is redrawn on every expiry, but a bubble is spawned only when the
				// fish is on camera.
				if (Term_Timer (ref _effect.timer, _effect.time)) {
						Set (ref _effect.time, UnityEngine.Random.Range (states.swim.effect.interval.min, states.swim.effect.interval.max));


						if (mag.camera.Term__Display (om.phy.position.world, display_Offset_Standard)) {
								Vector2 Position = mag.physics.Position_Offset (om.phy, states.swim.effect.position);

								mag.effect.Set__Type (mag.effect._id.liquid.bubble, Position, mag.physics._interact.liquid.type.water);
						}
				}



				// Starts the next swim cycle with a new target and duration.
				if (Term_Timer (ref timer, time)) {
						State_Swim ();
				}
		}




	void State_Flounder ()
	{
			State_Set (states.id.flounder);


			om.Timer_Random (ref timer, ref time, states.flounder.times.min, states.flounder.times.max);


			// Uses max + 1 so the count is 0 to 5 inclusive.
			states.flounder.number = UnityEngine.Random.Range (states.flounder.numbers.min, states.flounder.numbers.max + 1);

			om.Timer_Set (ref sprite.timer, ref sprite.time, states.flounder.sprite.interval);

			Set (ref sprite.step, 1);


			State_Flounder_Sprite ();
	}
		
	void State_Flounder_Update ()
	{
			if (states.flounder.number > 0) {
					if (Term_Timer_Step_Loop (ref sprite.step, 1, states.flounder.sprite.step, ref sprite.timer, sprite.time)) {
							State_Flounder_Sprite ();

							if (sprite.step == 1) {
									states.flounder.number --;
							}
					}
			}



			// Flounder ends on its own timer even if loops remain, then picks flounder or charge
			// again.
			if (Term_Timer (ref timer, time)) {
					State_Ground ();
			}
	}



	/// <summary>
	/// Frame 1 uses the flounder frames; other frames show frame 1 of the swim sprite, alternating
	/// the two.
	/// </summary>
	void State_Flounder_Sprite ()
	{
			if (sprite.step == 1) {
					_Sprite_Name_Set (str_Flounder);

					_Sprite_Refresh_Array ();
			} else {
					_Sprite_Name_Set (str_Swim);

					_Sprite_Refresh_Array (1);
			}
	}



	void State_Charge ()
	{
			State_Set (states.id.charge);


			_Sprite_Name_Set (str_Flounder);

			_Sprite_Refresh_Array ();


			om.Timer_Set (ref timer, ref time, states.charge.time);
	}

	void State_Charge_Update ()
	{
			if (Term_Timer (ref timer, time)) {
					State_Jump (states.jump.states.jump);
			}
	}



	void Init_State_Jump ()
	{
			int number = 0;

			Order (ref number, ref states.jump.states.fall);
			Order (ref number, ref states.jump.states.jump);
			Order (ref number, ref states.jump.states._throw);
	}


	/// <summary>
	/// State_Set runs first, so every jump sub-state clears the bubble flag.
	/// </summary>
	void State_Jump (int State)
	{
			State_Set (states.id.jump);


			if (State == states.jump.states.fall) {
					Set (ref om.phy.speed.y, 0);
			}


			if (State == states.jump.states.jump) {
					// The sprite Y scale is reversed before a random direction is picked;
					// horizontal speed then follows the new direction.
					Sprite_Direction_Reverse ();

					om.Direction_Random ();


					Set (ref om.phy.speed.x, UnityEngine.Random.Range (states.jump.speeds.x.min, states.jump.speeds.x.max) * om.phy.direction);
					Set (ref om.phy.speed.y, UnityEngine.Random.Range (states.jump.speeds.y.min, states.jump.speeds.y.max));
			}


			_Sprite_Name_Set (str_Jump);

			_Sprite_Refresh_Array ();
	}

	void State_Jump_Update ()
	{
			om.Speed_Add_Timer ();
	}



	/// <summary>
	/// Leaves om.state unchanged; _Update routes here through om.Term_Carry and then runs only
	/// State_Carry_Update, reusing the flounder animation.
	/// </summary>
	public void State_Carry ()
	{
			Sprite_Direction_Positive ();


			PosSetY (om.pivot, sprite.position.carry);


			Active (ref states.swim.effect.is_Active, false);


			Set (ref sprite.step, 1);
			State_Flounder_Sprite ();

			om.Timer_Set (ref sprite.timer, ref sprite.time, states.flounder.sprite.interval);
	}

	void State_Carry_Update ()
	{
			if (Term_Timer_Step_Loop (ref sprite.step, 1, states.flounder.sprite.step, ref sprite.timer, sprite.time)) {
					State_Flounder_Sprite ();
			}
	}



	public void State_Pick_Down ()
	{
			PosSetY (om.pivot, sprite.position.standard);


			State_Jump (states.jump.states.fall);
	}

	public void State_Throw ()
	{
			PosSetY (om.pivot, sprite.position.standard);


			State_Jump (states.jump.states._throw);



			// Runs after State_Jump(_throw), which leaves speed untouched, so only the horizontal
			// part is scaled.
			Set (ref om.phy.speed.x, om.phy.speed.x * states._throw.speed_Down_Rate);
	}



		//Physics
		void Init_Physics ()
		{
				if (Term__Small ()) {
						Set (ref _physics.size.width, _physics.small.size.width);
						Set (ref _physics.size.height, _physics.small.size.height);
				} else if (Term__Middle ()) {
						Set (ref _physics.size.width, _physics.middle.size.width);
						Set (ref _physics.size.height, _physics.middle.size.height);
				}


				// The body is created at Vector2.zero with the pivot type of this kind's entry in
				// _Objects.objects.
				mag.physics._New (ref om.phy, Vector2.zero, _physics.size.width, _physics.size.height, _Objects.objects[om.kind_Id].position_Pivot_Type);


				Set (ref om._physics.gravity, _physics.gravity);
				Set (ref om._physics.fall_limit, _physics.fall_limit);
		}

		/// <summary>
		/// Collision checks and state changes run only while om.Term_Physics holds, but
		/// Physics_Update still applies gravity outside liquid.
		/// </summary>
		void Physics ()
		{
				om.Physics_Prev ();


				if (om.Term_Physics ()) {
						om.Physics_Prev_Liquid ();
						om.Physics_Speed_Limit ();

						om.Physics_Check ();


						Physics_After ();


						Physics_State_Renew ();
				}


				Physics_Update ();
		}

		void Physics_After ()
		{
				om.Term__Speed_Y__Heading (_physics.fall_Speed);
		}


		/// <summary>
		/// Checks run in priority order and each transition returns, so at most one state change
		/// happens per frame. Entering liquid while not swimming also slows horizontal speed before
		/// the switch to swim.
		/// </summary>
		void Physics_State_Renew ()
		{
				if (om.Term_Effect_Liquid_In ()) {
						if (om.state != states.id.swim) {
								Set (ref om.phy.speed.x, om.phy.speed.x * states.swim.speed.in_Water_Rate);
						}
				}


				om.Term_Effect_Liquid_Out ();
				
				
				
				if (mag.physics.Term_Contact_Liquid (om.phy)) {
						if (om.state != states.id.swim) {
								State_Swim ();

								return;
						}
				} else {
						if (om.state == states.id.swim) {
								State_Jump (states.jump.states.fall);
			
								return;
						}
				}



				// A flounder or charge that loses ground contact falls instead.
				if (om.state == states.id.flounder || om.state == states.id.charge) {
						if (om.phy.contact.bottom == false) {
								State_Jump (states.jump.states.fall);

								return;
						}
				}



				// Landing counts only when moving down or still, so a jump rising past a ledge
				// does not end early.
				if (om.state == states.id.jump) {
						if (om.phy.speed.y <= 0) {
								if (om.phy.contact.bottom == true) {
										State_Ground ();
										
										return;
								}
						}
				} 



				// A swimming fish reaching the liquid's edge loses the speed on that axis and
				// picks a new swim target.
				if (om.state == states.id.swim) {
						if (step == states.swim.step.swim) {
								if (mag.physics.Term_Liquid_Leave (om.phy)) {
										if (mag.physics.Term_Liquid_Leave_Vertical (om.phy)) {
												Zero (ref om.phy.speed.y);
										}

										if (mag.physics.Term_Liquid_Leave_Horizontal (om.phy)) {
												Zero (ref om.phy.speed.x);
										}


										State_Swim ();

										return;
								}
						}
				}
		}



	void Physics_Update ()
	{
			// No gravity while touching liquid, so swimming speed comes only from the swim
			// targets.
			if (mag.physics.Term_Contact_Liquid (om.phy) == false) {
					om.Physics_Gravity ();
			}
	}








	bool Term__Small ()
	{
			if (mag.objects.term.Fish__Small (om.kind_Id)) {
					return true;
			}


			return false;
	}

	bool Term__Middle ()
	{
			if (mag.objects.term.Fish__Middle (om.kind_Id)) {
					return true;
			}


			return false;
	}



	/// <summary>
	/// Each color check compares om.kind_Id against the small and middle ids of one color.
	/// </summary>
	bool Term__Color__Red ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.red || om.kind_Id == _Objects.id.animal.fish.middle.red) {
					return true;
			}


			return false;
	}

	bool Term__Color__Orange ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.orange || om.kind_Id == _Objects.id.animal.fish.middle.orange) {
					return true;
			}


			return false;
	}

	bool Term__Color__Yellow ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.yellow || om.kind_Id == _Objects.id.animal.fish.middle.yellow) {
					return true;
			}


			return false;
	}

	bool Term__Color__Green_A ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.green_A || om.kind_Id == _Objects.id.animal.fish.middle.green_A) {
					return true;
			}


			return false;
	}

	bool Term__Color__Green_B ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.green_B || om.kind_Id == _Objects.id.animal.fish.middle.green_B) {
					return true;
			}


			return false;
	}

	bool Term__Color__Greenblue ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.greenblue || om.kind_Id == _Objects.id.animal.fish.middle.greenblue) {
					return true;
			}


			return false;
	}

	bool Term__Color__Blue_A ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.blue_A || om.kind_Id == _Objects.id.animal.fish.middle.blue_A) {
					return true;
			}


			return false;
	}

	bool Term__Color__Blue_B ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.blue_B || om.kind_Id == _Objects.id.animal.fish.middle.blue_B) {
					return true;
			}


			return false;
	}

	bool Term__Color__Purple ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.purple || om.kind_Id == _Objects.id.animal.fish.middle.purple) {
					return true;
			}


			return false;
	}

	bool Term__Color__Pink ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.pink || om.kind_Id == _Objects.id.animal.fish.middle.pink) {
					return true;
			}


			return false;
	}

	bool Term__Color__Brown_B ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.brown_B || om.kind_Id == _Objects.id.animal.fish.middle.brown_B) {
					return true;
			}


			return false;
	}

	bool Term__Color__Grey ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.grey || om.kind_Id == _Objects.id.animal.fish.middle.grey) {
					return true;
			}


			return false;
	}

	bool Term__Color__Black ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.black || om.kind_Id == _Objects.id.animal.fish.middle.black) {
					return true;
			}


			return false;
	}

	bool Term__Color__White ()
	{
			if (om.kind_Id == _Objects.id.animal.fish.small.white || om.kind_Id == _Objects.id.animal.fish.middle.white) {
					return true;
			}


			return false;
	}



	/// <summary>
	/// Restores the base names before adding the suffix, so suffixes never pile up across state
	/// changes.
	/// </summary>
	void _Sprite_Name_Set (string Sprite_Name)
	{
			Sets (ref om.sprite_Names, sprite_Names);
			

			Strings_Add (ref om.sprite_Names, Sprite_Name);
	}

	/// <summary>
	/// Step defaults to 0 when a state shows a single frame.
	/// </summary>
	void _Sprite_Refresh_Array (int Step = 0)
	{
			Sprites_Refresh (ref om.sprites, om.sprite_Names, Step);
	}

	void Sprite_Direction_Positive ()
	{
			// Forces the Y scale to be non-negative: -1 becomes 1, and a positive scale stays as
			// it is.
			float Y = MyExtension.ScaleY (om.pivot);
			
			if (Y < 0) {
					Y = MyExtension.Opposite (Y);
			}
			
			
			ScaleSetY (om.pivot, Y);
	}

	void Sprite_Direction_Reverse ()
	{
			// Flips the sign of the Y scale, so calling it twice restores the original.
			ScaleSetY (om.pivot, MyExtension.Opposite (MyExtension.ScaleY (om.pivot)));
	}




//-----------------------------------

	//Effect
	void Effect_Time (float Time)
	{
			// The timer restarts from 0, so the first bubble comes Time seconds after swimming
			// begins.
			Set (ref _effect.timer, 0);
			Set (ref _effect.time, Time);
	}
}
