/*
 * Sets up and runs one ball-type object (plain ball, soccer ball, basketball or gacha ball) on top
 * of the shared Objects__Main instance om, which owns the sprites, physics body and most shared
 * physics steps. Init copies the manager from om and loads the state id. It then copies the tuning
 * of the matching kind into the working _physics values, builds the physics body, and picks
 * sprites, colors and size for that kind. Each _Update either runs om's speed timers, then
 * Physics, then a position save, or checks for removal when the object is not displayed. Physics
 * wraps om's shared steps with local bounce, slope-slide, friction, gravity and rolling-rotation
 * handling, all reading the working _physics values.
 */
using UnityEngine;

public class Objects__Ball : MyBehaviour {
	// メインスクリプト.

		public	Manager			mag;
		public	Objects__Main	om;

	// 状態.

		public _Sprite_Name  _sprite_Name = new _Sprite_Name ();
		/// <summary>
		/// Base sprite names per kind. The plain ball and gacha ball names get per-layer suffixes
		/// appended in Init_Sprite; soccer and basketball use theirs unchanged.
		/// </summary>
		public class _Sprite_Name {
			public	string	ball			= "Objects_Ball";
			public	string	soccer			= "Objects_Soccer";
			public	string	basketball		= "Objects_Basketball";
			public	string	gacha_Ball		= "Objects_Gacha_Ball";
		}

		/// <summary>
		/// states.id.standard is filled from the manager by Init_State and written to om.state by
		/// State_Standard.
		/// </summary>
		public	States states = new States();
		public class States {
			public	Id id	= new Id ();
			public class Id {
				public	int	standard;
			}
		}

	// 画像.

		public	Sprite sprite = new Sprite();
		/// <summary>
		/// size is the working sprite size, overwritten in Init_Sprite from sizes for the matching
		/// kind; a kind id matching none of the four branches leaves it at its current value.
		/// </summary>
		public class Sprite {
			public	int size		= 10;

			public	Sizes sizes  = new Sizes ();
			public class Sizes {
				public	int ball		= 10;
				public	int soccer			= 10;
				public	int basketball			= 13;
				public	int gacha_Ball		= 7;
			}
		}

	// 物理.

		public	_Physics  _physics = new _Physics ();
		/// <summary>
		/// The top-level fields are the working values the runtime code reads. Init_Physics
		/// overwrites them from exactly one per-kind block, and the per-kind blocks hold readonly
		/// values apart from size.
		/// </summary>
		public class _Physics {
			public	float	size		= 10;

			public	float friction = 100;
			public	float gravity = 200;
			public	float fall_limit = -300;
			/// <summary>
			/// Threshold for bouncing: a bounce needs the absolute speed on an axis to be strictly
			/// greater than this. It is also passed to Grounded_Speed_Y_Zero and copied into
			/// om._physics.
			/// </summary>
			public	float bounce_Min = 10;
			public	float heading = -10;

			public	float fall_Speed = -130;

			/// <summary>
			/// Share of speed kept on a bounce: with 0.75, a horizontal speed of 40 hitting a wall
			/// leaves 30 in the other direction.
			/// </summary>
			public	float bounce_Decelerate_Rate = 0.75f;

			public	Slope  slope  = new Slope ();
			public class Slope {
				public	Bounce  bounce  = new Bounce ();
				public class Bounce {
					public	Speed  speed  = new Speed ();
					public class Speed {
						/// <summary>
						/// Upward speed given after a slope bounce when the speed derived from x
						/// comes out exactly zero.
						/// </summary>
						public	float	y_Min	= 10;
					}
				}

				public	Slide  slide  = new Slide ();
				public class Slide {
					public	Speed  speed  = new Speed ();
					public class Speed {
						/// <summary>
						/// accelerate is added through TiMe on each update while sliding down a
						/// slope; max bounds the slide speed to the range -max to +max.
						/// </summary>
						public	float	accelerate	= 80;
						public	float	max			= 300;
					}
				}
			}

			/// <summary>
			/// Multiplies horizontal speed to give the per-update rolling angle in Physics_Update.
			/// </summary>
			public	float rotate_Rate = 20;

			public	Ball  ball  = new Ball ();
			public class Ball {
				public	float	size		= 10;

				public	readonly	float friction = 100;
				public	readonly	float gravity = 200;
				public	readonly	float fall_limit = -300;
				public	readonly	float bounce_Min = 10;
				public	readonly	float heading = -10;

				public	readonly	float fall_Speed = -130;

				public	readonly	float bounce_Decelerate_Rate = 0.75f;

				public	Slope  slope  = new Slope ();
				public class Slope {
					public	Bounce  bounce  = new Bounce ();
					public class Bounce {
						public	Speed  speed  = new Speed ();
						public class Speed {
							public	readonly	float	y_Min	= 10;
						}
					}

					public	Slide  slide  = new Slide ();
					public class Slide {
						public	Speed  speed  = new Speed ();
						public class Speed {
							public	readonly	float	accelerate	= 80;
							public	readonly	float	max			= 300;
						}
					}
				}

				public	readonly	float rotate_Rate = 20;
			}

			public	Soccer  soccer  = new Soccer ();
			public class Soccer {
				public	float	size		= 10;

				public	readonly	float friction = 100;
				public	readonly	float gravity = 200;
				public	readonly	float fall_limit = -300;
				public	readonly	float bounce_Min = 10;
				public	readonly	float heading = -10;

				public	readonly	float fall_Speed = -130;

				public	readonly	float bounce_Decelerate_Rate = 0.75f;

				public	Slope  slope  = new Slope ();
				public class Slope {
					public	Bounce  bounce  = new Bounce ();
					public class Bounce {
						public	Speed  speed  = new Speed ();
						public class Speed {
							public	readonly	float	y_Min	= 10;
						}
					}

					public	Slide  slide  = new Slide ();
					public class Slide {
						public	Speed  speed  = new Speed ();
						public class Speed {
							public	readonly	float	accelerate	= 80;
							public	readonly	float	max			= 300;
						}
					}
				}

				public	readonly	float rotate_Rate = 20;
			}

			public	Basketball  basketball  = new Basketball ();
			public class Basketball {
				public	float	size		= 13;

				public	readonly	float friction = 100;
				public	readonly	float gravity = 200;
				public	readonly	float fall_limit = -300;
				public	readonly	float bounce_Min = 10;
				public	readonly	float heading = -10;

				public	readonly	float fall_Speed = -130;

				public	readonly	float bounce_Decelerate_Rate = 0.75f;

				public	Slope  slope  = new Slope ();
				public class Slope {
					public	Bounce  bounce  = new Bounce ();
					public class Bounce {
						public	Speed  speed  = new Speed ();
						public class Speed {
							public	readonly	float	y_Min	= 10;
						}
					}

					public	Slide  slide  = new Slide ();
					public class Slide {
						public	Speed  speed  = new Speed ();
						public class Speed {
							public	readonly	float	accelerate	= 80;
							public	readonly	float	max			= 300;
						}
					}
				}

				public	readonly	float rotate_Rate = 20;
			}

			public	Gacha_Ball  gacha_Ball  = new Gacha_Ball ();
			/// <summary>
			/// Gacha ball tuning differs from the other three kinds: smaller size (7), friction
			/// 600, gravity 400, bounce threshold 15 and a rotate rate of 5, so it rolls more
			/// slowly per unit of speed.
			/// </summary>
			public class Gacha_Ball {
				public	float	size		= 7;

				public	readonly	float friction = 600;
				public	readonly	float gravity = 400;
				public	readonly	float fall_limit = -300;
				public	readonly	float bounce_Min = 15;
				public	readonly	float heading = -10;

				public	readonly	float fall_Speed = -130;

				public	readonly	float bounce_Decelerate_Rate = 0.75f;

				public	Slope  slope  = new Slope ();
				public class Slope {
					public	Bounce  bounce  = new Bounce ();
					public class Bounce {
						public	Speed  speed  = new Speed ();
						public class Speed {
							public	readonly	float	y_Min	= 10;
						}
					}

					public	Slide  slide  = new Slide ();
					public class Slide {
						public	Speed  speed  = new Speed ();
						public class Speed {
							public	readonly	float	accelerate	= 80;
							public	readonly	float	max			= 300;
						}
					}
				}

				public	readonly	float rotate_Rate = 5;
			}
		}

	// 初期化.

		public void Init (int Direction) {
			// Must come first, since Init_State and Init_Physics read mag.
			mag = om.mag;

			Init_State ();
			Init_Physics ();

			Init_Sprite ();

			om.Direction_Init (Direction);

			// Reads _physics.size, so it relies on Init_Physics having already set the size for
			// this kind.
			MyBehaviour.Set (ref om._effect.position_Y_Offset, MyExtension.Half (_physics.size));

			// Runs last because it reads states.id.standard, which Init_State fills.
			State_Standard ();
		}

		void Init_Sprite () {
			int _kind_Id				= om.kind_Id;

			// The plain ball uses two layers from one base name: name 0 gets the back suffix and
			// name 1 the front suffix, and both are refreshed together.
			if (mag.objects.term.Ball__Ball (_kind_Id)) {
				MyBehaviour.Falses (om.objs, 0, 0);
				MyBehaviour.Trues  (om.objs, 0, 1);

				MyBehaviour.Sets (ref om.sprite_Names, _sprite_Name.ball, 0, 0);
				MyBehaviour.String_Add (ref om.sprite_Names[0], MyBehaviour.str_Back, 0);
				MyBehaviour.String_Add (ref om.sprite_Names[1], MyBehaviour.str_Front, 0);

				MyBehaviour.Sprites_Refresh (ref om.sprites, om.sprite_Names, 0, 0, 0);

				// Each ball color passes a pair of palette entries for layer index 0; an id
				// matching none of these makes no color call.
				if (_kind_Id == _Objects.id._object.ball.red) {
					om._Sprite_Color (_Palette._red._3, _Palette._red._1, 0);
				}
				else if (_kind_Id == _Objects.id._object.ball.orange_A) {
					om._Sprite_Color (_Palette._orange.a._3, _Palette._orange.a._1, 0);
				}
				else if (_kind_Id == _Objects.id._object.ball.orange_B) {
					om._Sprite_Color (_Palette._orange.b._3, _Palette._orange.b._1_5, 0);
				}
				else if (_kind_Id == _Objects.id._object.ball.yellow) {
					om._Sprite_Color (_Palette._yellow._3, _Palette._yellow._0_5, 0);
				}

				else if (_kind_Id == _Objects.id._object.ball.green_A) {
					om._Sprite_Color (_Palette._green.a._3, _Palette._green.a._1, 0);
				}
				else if (_kind_Id == _Objects.id._object.ball.green_B) {
					om._Sprite_Color (_Palette._green.b._3, _Palette._green.b._1, 0);
				}
				else if (_kind_Id == _Objects.id._object.ball.blue) {
					om._Sprite_Color (_Palette._blue.b._3, _Palette._blue.b._1, 0);
				}

				else if (_kind_Id == _Objects.id._object.ball.purple) {
					om._Sprite_Color (_Palette._purple.b._2_5, _Palette._purple.b._1, 0);
				}
				else if (_kind_Id == _Objects.id._object.ball.pink) {
					om._Sprite_Color (_Palette._pink.b._2, _Palette._pink.b._0_5, 0);
				}
				else if (_kind_Id == _Objects.id._object.ball.brown_B) {
					om._Sprite_Color (_Palette._brown.b._3, _Palette._brown.b._1, 0);
				}

				else if (_kind_Id == _Objects.id._object.ball.black) {
					om._Sprite_Color (_Palette._grey._85, _Palette._grey._65, 0);
				}
				else if (_kind_Id == _Objects.id._object.ball.white) {
					om._Sprite_Color (_Palette._grey._10, _Palette.white, 0);
				}

				MyBehaviour.Set (ref sprite.size, sprite.sizes.ball);
			}
			else if (mag.objects.term.Soccer (_kind_Id)) {
				MyBehaviour.Falses (om.objs, 0, 0);
				int _index = 0;
				MyBehaviour.True (om.objs[_index]);

				MyBehaviour.Set (ref om.sprite_Names[_index], _sprite_Name.soccer);

				MyBehaviour.Sprite_Refresh (ref om.sprites[_index], om.sprite_Names[_index], 0);

				MyBehaviour.Set (ref sprite.size, sprite.sizes.soccer);

				om._Sprite_Color (_Palette.white, _index);
			}
			else if (mag.objects.term.Basketball (_kind_Id)) {
				MyBehaviour.Falses (om.objs, 0, 0);
				MyBehaviour.True (om.objs[0]);

				MyBehaviour.Set (ref om.sprite_Names[0], _sprite_Name.basketball);

				MyBehaviour.Sprite_Refresh (ref om.sprites[0], om.sprite_Names[0], 0);

				MyBehaviour.Set (ref sprite.size, sprite.sizes.basketball);

				om._Sprite_Color (_Palette.white, 0);
			}

			else if (mag.objects.term.Gacha_Ball (_kind_Id)) {
				// The gacha ball has three layers: 0 is the white shell, while 1 and 2 are the
				// colored back and front.
				MyBehaviour.Trues (om.objs, 0, 0);

				MyBehaviour.Sets (ref om.sprite_Names, _sprite_Name.gacha_Ball, 0, 0);
				MyBehaviour.String_Add (ref om.sprite_Names[0], MyBehaviour.str_White, 0);
				MyBehaviour.String_Add (ref om.sprite_Names[1], MyBehaviour.str_Color + MyBehaviour.str_Back, 0);
				MyBehaviour.String_Add (ref om.sprite_Names[2], MyBehaviour.str_Color + MyBehaviour.str_Front, 0);

				MyBehaviour.Sprites_Refresh (ref om.sprites, om.sprite_Names, 0, 0, 0);

				// Layer 0 is tinted white; the color chosen by kind id below is applied at index
				// _color (1).
				om._Sprite_Color (_Palette.white, 0);

				int _color = 1;
				if (_kind_Id == _Objects.id._object.gacha_Ball.red) {
					om._Sprite_Color (_Palette._red._4, _Palette._red._3, _color);
				}
				else if (_kind_Id == _Objects.id._object.gacha_Ball.orange_A) {
					om._Sprite_Color (_Palette._orange.a._4, _Palette._orange.a._3, _color);
				}
				else if (_kind_Id == _Objects.id._object.gacha_Ball.orange_B) {
					om._Sprite_Color (_Palette._orange.b._4, _Palette._orange.b._3, _color);
				}
				else if (_kind_Id == _Objects.id._object.gacha_Ball.yellow) {
					om._Sprite_Color (_Palette._orange.b._3, _Palette._yellow._3, _color);
				}

				else if (_kind_Id == _Objects.id._object.gacha_Ball.green_A) {
					om._Sprite_Color (_Palette._green.a._4, _Palette._green.a._3, _color);
				}
				else if (_kind_Id == _Objects.id._object.gacha_Ball.green_B) {
					om._Sprite_Color (_Palette._green.b._4, _Palette._green.b._3, _color);
				}
				else if (_kind_Id == _Objects.id._object.gacha_Ball.greenblue) {
					om._Sprite_Color (_Palette._greenblue._4, _Palette._greenblue._3, _color);
				}
				else if (_kind_Id == _Objects.id._object.gacha_Ball.blue_A) {
					om._Sprite_Color (_Palette._blue.a._4, _Palette._blue.a._3, _color);
				}
				else if (_kind_Id == _Objects.id._object.gacha_Ball.blue_B) {
					om._Sprite_Color (_Palette._blue.b._4, _Palette._blue.b._3, _color);
				}

				else if (_kind_Id == _Objects.id._object.gacha_Ball.purple) {
					om._Sprite_Color (_Palette._purple.b._3, _Palette._purple.b._2_25, _color);
				}
				else if (_kind_Id == _Objects.id._object.gacha_Ball.pink) {
					om._Sprite_Color (_Palette._pink.b._2_75, _Palette._pink.b._2, _color);
				}
				else if (_kind_Id == _Objects.id._object.gacha_Ball.brown_B) {
					om._Sprite_Color (_Palette._brown.b._4, _Palette._brown.b._3, _color);
				}
				else if (_kind_Id == _Objects.id._object.gacha_Ball.grey) {
					om._Sprite_Color (_Palette._grey._65, _Palette._grey._55, _color);
				}
				else if (_kind_Id == _Objects.id._object.gacha_Ball.black) {
					om._Sprite_Color (_Palette._grey._90, _Palette._grey._85, _color);
				}

				MyBehaviour.Set (ref sprite.size, sprite.sizes.gacha_Ball);
			}

			// Shared by every branch: depth, size and a pivot Y offset of Half of sprite.size,
			// which is why each branch sets sprite.size first.
			om._Sprites_Depth (_Sprite.depth.objects_Back);
			om._Sprites_Size (sprite.size);

			MyBehaviour.PosSetY (om.pivot, MyExtension.Half (sprite.size));
		}

		void Init_State () {
			// Loads the manager's standard state id and passes it with the local slot to Order,
			// which State_Standard later reads through states.id.standard.
			int _state		= mag.objects.__state._id.standard;

			MyBehaviour.Order (ref _state, ref states.id.standard);
		}

	// 状態.

		public void State_Standard  () {
			MyBehaviour.Set (ref om.state, states.id.standard);
		}

		public void State_Carry () {
			// Being carried resets the pivot angle, so rolling rotation from Physics_Update does
			// not stay visible while held.
			MyBehaviour.AngleZero (om.pivot);
		}

		/// <summary>
		/// Putting down and throwing both return the ball to the standard state, with no extra
		/// handling.
		/// </summary>
		public void State_Pick_Down () {
			State_Standard ();
		}

		public void State_Throw () {
			State_Standard ();
		}

	// 更新.

		public void _Update () {
			// Only when om.Term_Update allows it. A displayed object gets its speed updates,
			// physics and a position save in that order, so the saved position includes this
			// update's movement; otherwise only the outside-display removal check runs.
			if (om.Term_Update ()) {

				 // 表示 / 非表示.

				if (om.Term_Is_Display (false)) {

					om.Speed_Add_Zero ();
					om.Speed_Add_Timer ();

					Physics ();

					om.Position_Save (false);
				}
				else {
					om.Display_Outside_Check_Remove ();
				}
			}

		}

	// 物理.

		void Init_Physics () {
			// Chooses the per-kind tuning with the same kind tests as Init_Sprite and copies every
			// field into the working _physics values.
			int _kind_Id = om.kind_Id;

			if (mag.objects.term.Ball__Ball (_kind_Id)) {
				MyBehaviour.Set (ref _physics.size, _physics.ball.size);

				MyBehaviour.Set (ref _physics.friction, _physics.ball.friction);
				MyBehaviour.Set (ref _physics.gravity, _physics.ball.gravity);
				MyBehaviour.Set (ref _physics.fall_limit, _physics.ball.fall_limit);
				MyBehaviour.Set (ref _physics.bounce_Min, _physics.ball.bounce_Min);
				MyBehaviour.Set (ref _physics.heading, _physics.ball.heading);

				MyBehaviour.Set (ref _physics.fall_Speed, _physics.ball.fall_Speed);

				MyBehaviour.Set (ref _physics.bounce_Decelerate_Rate, _physics.ball.bounce_Decelerate_Rate);

				MyBehaviour.Set (ref _physics.slope.bounce.speed.y_Min, _physics.ball.slope.bounce.speed.y_Min);
				MyBehaviour.Set (ref _physics.slope.slide.speed.accelerate, _physics.ball.slope.slide.speed.accelerate);
				MyBehaviour.Set (ref _physics.slope.slide.speed.max, _physics.ball.slope.slide.speed.max);

				MyBehaviour.Set (ref _physics.rotate_Rate, _physics.ball.rotate_Rate);
			}
			else if (mag.objects.term.Soccer (_kind_Id)) {
				MyBehaviour.Set (ref _physics.size, _physics.soccer.size);

				MyBehaviour.Set (ref _physics.friction, _physics.soccer.friction);
				MyBehaviour.Set (ref _physics.gravity, _physics.soccer.gravity);
				MyBehaviour.Set (ref _physics.fall_limit, _physics.soccer.fall_limit);
				MyBehaviour.Set (ref _physics.bounce_Min, _physics.soccer.bounce_Min);
				MyBehaviour.Set (ref _physics.heading, _physics.soccer.heading);

				MyBehaviour.Set (ref _physics.fall_Speed, _physics.soccer.fall_Speed);

				MyBehaviour.Set (ref _physics.bounce_Decelerate_Rate, _physics.soccer.bounce_Decelerate_Rate);

				MyBehaviour.Set (ref _physics.slope.bounce.speed.y_Min, _physics.soccer.slope.bounce.speed.y_Min);
				MyBehaviour.Set (ref _physics.slope.slide.speed.accelerate, _physics.soccer.slope.slide.speed.accelerate);
				MyBehaviour.Set (ref _physics.slope.slide.speed.max, _physics.soccer.slope.slide.speed.max);

				MyBehaviour.Set (ref _physics.rotate_Rate, _physics.soccer.rotate_Rate);
			}
			else if (mag.objects.term.Basketball (_kind_Id)) {
				MyBehaviour.Set (ref _physics.size, _physics.basketball.size);

				MyBehaviour.Set (ref _physics.friction, _physics.basketball.friction);
				MyBehaviour.Set (ref _physics.gravity, _physics.basketball.gravity);
				MyBehaviour.Set (ref _physics.fall_limit, _physics.basketball.fall_limit);
				MyBehaviour.Set (ref _physics.bounce_Min, _physics.basketball.bounce_Min);
				MyBehaviour.Set (ref _physics.heading, _physics.basketball.heading);

				MyBehaviour.Set (ref _physics.fall_Speed, _physics.basketball.fall_Speed);

				MyBehaviour.Set (ref _physics.bounce_Decelerate_Rate, _physics.basketball.bounce_Decelerate_Rate);

				MyBehaviour.Set (ref _physics.slope.bounce.speed.y_Min, _physics.basketball.slope.bounce.speed.y_Min);
				MyBehaviour.Set (ref _physics.slope.slide.speed.accelerate, _physics.basketball.slope.slide.speed.accelerate);
				MyBehaviour.Set (ref _physics.slope.slide.speed.max, _physics.basketball.slope.slide.speed.max);

				MyBehaviour.Set (ref _physics.rotate_Rate, _physics.basketball.rotate_Rate);
			}
			else if (mag.objects.term.Gacha_Ball (_kind_Id)) {
				MyBehaviour.Set (ref _physics.size, _physics.gacha_Ball.size);

				MyBehaviour.Set (ref _physics.friction, _physics.gacha_Ball.friction);
				MyBehaviour.Set (ref _physics.gravity, _physics.gacha_Ball.gravity);
				MyBehaviour.Set (ref _physics.fall_limit, _physics.gacha_Ball.fall_limit);
				MyBehaviour.Set (ref _physics.bounce_Min, _physics.gacha_Ball.bounce_Min);
				MyBehaviour.Set (ref _physics.heading, _physics.gacha_Ball.heading);

				MyBehaviour.Set (ref _physics.fall_Speed, _physics.gacha_Ball.fall_Speed);

				MyBehaviour.Set (ref _physics.bounce_Decelerate_Rate, _physics.gacha_Ball.bounce_Decelerate_Rate);

				MyBehaviour.Set (ref _physics.slope.bounce.speed.y_Min, _physics.gacha_Ball.slope.bounce.speed.y_Min);
				MyBehaviour.Set (ref _physics.slope.slide.speed.accelerate, _physics.gacha_Ball.slope.slide.speed.accelerate);
				MyBehaviour.Set (ref _physics.slope.slide.speed.max, _physics.gacha_Ball.slope.slide.speed.max);

				MyBehaviour.Set (ref _physics.rotate_Rate, _physics.gacha_Ball.rotate_Rate);
			}

			// Builds the physics body with a zero vector and equal width and height of
			// _physics.size, so the body is square. The pivot type comes from the object table
			// entry for this kind.
			mag.physics._New (ref om.phy, new Vector2(0f, 0f), _physics.size, _physics.size, _Objects.objects[om.kind_Id].position_Pivot_Type);

			// Only these four values are pushed into om's physics settings; the others stay local
			// and are read by this class's own bounce and slope code.
			MyBehaviour.Set (ref om._physics.friction, _physics.friction);
			MyBehaviour.Set (ref om._physics.gravity, _physics.gravity);
			MyBehaviour.Set (ref om._physics.fall_limit, _physics.fall_limit);
			MyBehaviour.Set (ref om._physics.bounce_Min, _physics.bounce_Min);
		}

		void Physics () {
			// Physics_Prev always runs, while the liquid, speed limit, slope, collision, bounce
			// and state steps run only when Term_Physics passes. Physics_After must follow
			// Physics_Check because it reads the contact and border flags that the check leaves.
			om.Physics_Prev ();

			if (om.Term_Physics ()) {
				om.Physics_Prev_Liquid ();

				om.Physics_Liquid_Speed_Offset ();
				om.Physics_Speed_Limit ();

				om.Physics_Slope ();

				om.Physics_Check ();
				Physics_After ();
				Physics_State_Renew ();
			}

			// Runs even when Term_Physics fails, so gravity or friction and rotation still apply.
			Physics_Update ();
		}

		void Physics_After () {
			if (om.phy.interact.conveyor.contact == true) {
				om.Speed_Zero ();
			}

			// A bounce needs a border bounce flag and at least one axis faster than bounce_Min.
			if (mag.physics.Term_Border_Bounce (om.phy) == true && Term_Bounce_Speed () == true) {
				if (mag.physics.Term_Contact_Slope (om.phy) == false) {
					// On flat contact each axis is handled on its own: an axis bounces only if its
					// border flag is set and its speed passes the threshold. Example: x = 40
					// against a wall becomes -30 and y is left alone.
					if (mag.physics.Term_Border_Bounce_Horizontal (om.phy) == true   &&   Term_Bounce_Speed_X () == true) {
						MyBehaviour.Set (ref om.phy.speed.x, MyExtension.Opposite (om.phy.speed.x * _physics.bounce_Decelerate_Rate));
					}
					if (mag.physics.Term_Border_Bounce_Vertical (om.phy) == true   &&   Term_Bounce_Speed_Y () == true) {
						MyBehaviour.Set (ref om.phy.speed.y, MyExtension.Opposite (om.phy.speed.y * _physics.bounce_Decelerate_Rate));
					}
				}
				else {
					// On a slope the axes are swapped and scaled, turning horizontal motion into
					// an upward hop. Example: x = -40, y = -20 gives y = -30, which is flipped to
					// 30, and x = -15.
					float _speed_X = om.phy.speed.x;
					float _speed_Y = om.phy.speed.y;

					MyBehaviour.Set (ref om.phy.speed.y, _speed_X * _physics.bounce_Decelerate_Rate);
					// Forces the new vertical speed upward: zero becomes y_Min and negative values
					// are flipped.
					if (om.phy.speed.y == 0) {
						MyBehaviour.Set (ref om.phy.speed.y, _physics.slope.bounce.speed.y_Min);
					}
					else if (om.phy.speed.y < 0) {
						MyBehaviour.Set (ref om.phy.speed.y, MyExtension.Opposite (om.phy.speed.y));
					}

					MyBehaviour.Set (ref om.phy.speed.x, _speed_Y * _physics.bounce_Decelerate_Rate);
					// Reverses the new horizontal speed when it points at a side whose border
					// reports a bounce, so the ball does not head back into that wall.
					if (Term_Bounce_Slope_X_Opposite () == true) {
						MyBehaviour.Set (ref om.phy.speed.x, MyExtension.Opposite (om.phy.speed.x));
					}
				}

				// Plays the bounce sound only when there was no downward conveyor contact at the
				// previous timing.
				if (om.phy.interact.conveyor.contacts[mag.physics._timeing.prev].down == false) {
					Sound_Play ();
				}
			}
		}

		void Physics_State_Renew () {
			om.Objects_Liquid_Across ();
		}

		void Physics_Update () {
			// When grounded, small vertical speed is handled by Grounded_Speed_Y_Zero with
			// bounce_Min. Flat ground then gets friction and a slope gets Slope_Update; in the air
			// only gravity is applied.
			if (om.phy.contact.bottom == true) {
				mag.physics.Grounded_Speed_Y_Zero (ref om.phy, _physics.bounce_Min);

				if (mag.physics.Term_Contact_Slope (om.phy) == false) {
					om.Physics_Friction ();
				}
				else {
					Slope_Update ();
				}
			}
			else {
				om.Physics_Gravity ();
			}

			if (om.phy.speed.x != 0) {
				// The angle step is TiMe(speed.x × rotate_Rate) multiplied by the opposite of the
				// pivot's X scale, so the spin direction follows both the speed sign and the
				// facing. Zero horizontal speed skips it.
				MyBehaviour.AngleAdd (om.pivot, MyExtension.TiMe (om.phy.speed.x * _physics.rotate_Rate) * MyExtension.Opposite (MyExtension.ScaleX (om.pivot)));
			}
		}

		/// <summary>
		/// True if either axis passes its test. Example with bounce_Min 10: x = 10, y = 5 gives
		/// false, because the comparison is strict.
		/// </summary>
		bool Term_Bounce_Speed () {
			if (Term_Bounce_Speed_X () == true   ||   Term_Bounce_Speed_Y () == true) {
				return true;
			}
			return false;
		}

		bool Term_Bounce_Speed_X () {
			if (Mathf.Abs (om.phy.speed.x) > _physics.bounce_Min) {
				return true;
			}
			return false;
		}

		bool Term_Bounce_Speed_Y () {
			if (Mathf.Abs (om.phy.speed.y) > _physics.bounce_Min) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when the horizontal speed points right into a right border bounce, or left into a
		/// left border bounce; zero speed is never reversed.
		/// </summary>
		bool Term_Bounce_Slope_X_Opposite () {
			if (om.phy.speed.x > 0   &&   om.phy.border.right.bounce == true) {
				return true;
			}
			if (om.phy.speed.x < 0   &&   om.phy.border.left.bounce == true) {
				return true;
			}
			return false;
		}

		void Slope_Update () {
			// On the update where the slope changes, friction is applied instead of sliding.
			if (om.phy.slope.change == true) {
				om.Physics_Friction ();
			}
			else {
				// Sliding applies only while the ball is not fully on the slope; full contact gets
				// neither slide nor friction here.
				if (mag.physics.Term_Contact_Slope_Full (om.phy) == false) {
					if (om.phy.slope.left.contact == true) {
						// Left-slope contact pushes the speed toward -max and right-slope contact
						// toward +max. Each push runs only while the speed is short of the limit,
						// then is clamped, so a speed of -290 cannot go past -300. A speed already
						// beyond the limit is left unchanged.
						if (om.phy.speed.x > MyExtension.Opposite (_physics.slope.slide.speed.max)) {
							om.phy.speed.x -= MyExtension.TiMe (_physics.slope.slide.speed.accelerate);
							MyBehaviour.Check_Limit_Smaller (ref om.phy.speed.x, MyExtension.Opposite (_physics.slope.slide.speed.max));
						}
					}
					else if (om.phy.slope.right.contact == true) {
						if (om.phy.speed.x < _physics.slope.slide.speed.max) {
							om.phy.speed.x += MyExtension.TiMe (_physics.slope.slide.speed.accelerate);
							MyBehaviour.Check_Limit_Bigger (ref om.phy.speed.x, _physics.slope.slide.speed.max);
						}
					}
				}
			}
		}

	// 音.

		void Sound_Play () {
			// The gacha ball has its own bounce sound; every other kind shares the ball sound.
			if (mag.objects.term.Gacha_Ball (om.kind_Id)) {
				om.Sound_Play (_Sound._id.se.gacha_Ball);
			}
			else {
				om.Sound_Play (_Sound._id.se.ball);
			}
		}
}
