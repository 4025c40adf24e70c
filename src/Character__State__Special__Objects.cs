/*
 * Holds the tuning constants for a character riding a horse, bicycle, motorcycle or car, plus a
 * few helpers that use them. Init must run before use: it fills the ride type ids and the
 * motorcycle and car sound slots through Order, and works out the bicycle foot timer range. Horse
 * footsteps are chosen in two steps: Horse__Sound__Leg__Sound_Id scans the tile depths under the
 * character and maps the first known surface to a horse leg sound id, and Horse__Sound__Leg passes
 * that id on to the sound manager. Motorcycle__Image__Update advances the cape animation while
 * riding. All tile, sound, dressing and sprite work goes through mag.
 */
using UnityEngine;
public class Character__State__Special__Objects : MyBehaviour
{
	/// <summary>
	/// mag is dereferenced without checks by every helper here, for physics tiles, tile terms,
	/// sound, dressing and character sprites, so it must be assigned before any of them is called.
	/// </summary>
	public  Manager               mag;
	public  Character__Manager    chr;
	/// <summary>
	/// state supplies the special-state tests (brake, normal, turbo, side, standard) that
	/// Motorcycle__Image__Update uses to pick its frame time and image table.
	/// </summary>
	public  Character__State      state;
	public  Character__Sprite     sprite;
	//--------
	public  _Ride                 _ride      = new _Ride();
	/// <summary>
	/// Each vehicle gets one settings instance when its field is initialized. Most members are
	/// readonly and can change only in these declarations. The few plain int or float members are
	/// written by Init.
	/// </summary>
	public  _Horse                _horse     = new _Horse();
	public  _Bicycle              _bicycle   = new _Bicycle();
	public  _Motorcycle           _motorcycle= new _Motorcycle();
	public  _Car                  _car       = new _Car();
	/// <summary>
	/// Both ride type ids start at 0 and get their values only when Ride__Init runs.
	/// </summary>
	public class _Ride
	{
		public Type                   type = new Type();
		public class Type
		{
			public int up;
			public int jump;
		}
	}
	//--------
	public class _Horse
	{
		public   Jump_Ride            jump_Ride = new  Jump_Ride();
		public class Jump_Ride
		{
			public   readonly int           position_Y__Check = 14;
			public   readonly int           position_Y__Swim_Offset = 9;
		}
		//--------
		public readonly int           position_Y_Offset = 5;
		public   Objects              objects  = new Objects();
		public class Objects
		{
			public readonly Vector2       position = new Vector2(0, -5);
		}
		public   _Time                _time    = new _Time();
		public class _Time
		{
			public   readonly float       climb = 0.3f;
			public   Idle_Side            idle_Side = new Idle_Side();
			public class Idle_Side
			{
				public   readonly float       min = 2.0f;
				public   readonly float       max = 5.0f;
			}
			public   Look                 look = new Look();
			public class Look
			{
				public   readonly float       min = 1.0f;
				public   readonly float       max = 5.0f;
			}
		}
		public   Interval             interval = new Interval();
		public class Interval
		{
			public   Roar                 roar = new Roar();
			public class Roar
			{
				public   readonly float       loop = 0.1f;
				public   readonly float       end = 0.06f;
			}
		}
		public   Root_Offset          root_Offset = new Root_Offset();
		public class Root_Offset
		{
			public   readonly Vector2     climb   = new Vector2(0, -5);
			//====
			public   readonly Vector2     common  = new Vector2(0,  6);
			public   readonly Vector2     walk    = new Vector2(0,  5);
			public   Roar                 roar    = new Roar();
			public class Roar
			{
				public   readonly Vector2     _1      = new Vector2(-3, 7);
				public   readonly Vector2     _2      = new Vector2(-5, 7);
				public   readonly Vector2     _3      = new Vector2(-7, 7);
				public   readonly Vector2     _4      = new Vector2(-8, 7);
			}
			//--------
			public   readonly Vector2     trot    = new Vector2(0,  5);
			/// <summary>
			/// The side and standard gallop tables each hold eight offsets with the same layout.
			/// They differ only in the first entry: side _1 is (-1, 7) and standard _1 is (0, 8).
			/// </summary>
			public   Gallop               gallop    = new Gallop();
			public class Gallop
			{
				public   Side                 side = new Side();
				public class Side
				{
					public   readonly Vector2     _1    = new Vector2(-1, 7);
					public   readonly Vector2     _2    = new Vector2( 0, 7);
					//====
					public   readonly Vector2     _3    = new Vector2( 0, 6);
					public   readonly Vector2     _4    = new Vector2( 0, 6);
					public   readonly Vector2     _5    = new Vector2( 0, 6);
					public   readonly Vector2     _6    = new Vector2( 0, 6);
					//====
					public   readonly Vector2     _7    = new Vector2( 0, 7);
					public   readonly Vector2     _8    = new Vector2( 0, 7);
				}
				public   Standard             standard = new Standard();
				public class Standard
				{
					public   readonly Vector2     _1    = new Vector2(0, 8);
					public   readonly Vector2     _2    = new Vector2(0, 7);
					//====
					public   readonly Vector2     _3    = new Vector2(0, 6);
					public   readonly Vector2     _4    = new Vector2(0, 6);
					public   readonly Vector2     _5    = new Vector2(0, 6);
					public   readonly Vector2     _6    = new Vector2(0, 6);
					//====
					public   readonly Vector2     _7    = new Vector2(0, 7);
					public   readonly Vector2     _8    = new Vector2(0, 7);
				}
			}
			//--------
			public   Jump                 jump    = new Jump();
			public class Jump
			{
				public   readonly Vector2     up      = new Vector2(-3, 7);
				public   readonly Vector2     middle  = new Vector2( 0, 8);
				public   readonly Vector2     down    = new Vector2( 1, 8);
			}
		}
		public   Speed                speed   = new Speed();
		public class Speed
		{
			public   X                    x       = new X();
			public class X
			{
				/// <summary>
				/// trot is the one absolute horizontal speed in this group. The other entries are
				/// named as ratios, apart from turn, so retuning trot scales whatever combines it
				/// with them.
				/// </summary>
				public   readonly float       trot = 150;
				public   readonly float       gallop_Ratio = 2;
				public   readonly float       start_Ratio = 0.5f;
				public   readonly float       opposite_Ratio = 2;
				public   readonly float       decelerate_Ratio = 2;
				public   readonly float       turn    = 40;
				/// <summary>
				/// The division is done in float at compile time, so this is 0.25. Writing 1 / 4
				/// with integers would give 0.
				/// </summary>
				public   readonly float       swim_Offset_Ratio = 1.0f / 4;
				public   readonly float       swim_Action_Ratio = 2;
			}
		}
		public   readonly float       jump_To_Swim__position_Y_Offset = -4;
		public   Sound                sound = new Sound();
		public class Sound
		{
			public readonly float         jump_To_Grounded__Speed_Y = -50;
			//--------
			public   Interval             interval = new Interval();
			public class Interval
			{
				public   Idle                 idle = new Idle();
				public class Idle
				{
					public   readonly float       min = 2.0f;
					public   readonly float       max = 8.0f;
				}
				/// <summary>
				/// trot and gallop both evaluate to 0.5 and swim to 1.0. The mixed 2.0f and 2 forms
				/// make no difference because the numerator is already a float.
				/// </summary>
				public   readonly float       trot = 1.0f/2.0f;
				public   readonly float       gallop = 1.0f/2;
				public   readonly float       swim = 1.0f/1.0f;
			}
		}
	}
	/// <summary>
	/// Returns the horse leg sound id (always the _1 variant) for the ground under the character.
	/// It reads the tile below at the previous physics timing and tests each depth layer against
	/// the footstep surface terms. The result is meant to be passed to Horse__Sound__Leg.
	/// </summary>
	public int Horse__Sound__Leg__Sound_Id(Physics__Manager.Physics Phy)
	{
		int sound_Id = _Sound._id.se.horse.leg.leaf._1;
		// Depths run from 0 to _Tile.depth.collider - 1. The first depth whose tile matches any
		// surface decides the result. If depth.collider is 0 or no depth matches, the leaf default
		// from above is returned.
		for (int i = 0; i < _Tile.depth.collider; i++)
		{
			// The tile is taken from the previous timing slot at the middle-bottom-lower cell,
			// using its first list entry. Changing either index moves the sample point to a
			// different tile.
			int tile_Id = Phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.lower].list[0].id[i];
			// Within one depth, the checks run in this order: grass, leaf, stone, beach, sand,
			// snow, plank, iron. If a tile satisfies more than one term, the earlier one wins.
			if (mag.tile_Sprite.term.Term__Footstep__Sound__Grass(tile_Id))
			{
				sound_Id = _Sound._id.se.horse.leg.grass._1;
				break;
			}
			if (mag.tile_Sprite.term.Term__Footstep__Sound__Leaf(tile_Id))
			{
				sound_Id = _Sound._id.se.horse.leg.leaf._1;
				break;
			}
			if (mag.tile_Sprite.term.Term__Footstep__Sound__Stone(tile_Id))
			{
				sound_Id = _Sound._id.se.horse.leg.stone._1;
				break;
			}
			if (mag.tile_Sprite.term.Term__Footstep__Sound__Beach(tile_Id))
			{
				sound_Id = _Sound._id.se.horse.leg.beach._1;
				break;
			}
			if (mag.tile_Sprite.term.Term__Footstep__Sound__Sand(tile_Id))
			{
				sound_Id = _Sound._id.se.horse.leg.sand._1;
				break;
			}
			if (mag.tile_Sprite.term.Term__Footstep__Sound__Snow(tile_Id))
			{
				sound_Id = _Sound._id.se.horse.leg.snow._1;
				break;
			}
			// Plank shares the stone sound, so Horse__Sound__Leg has no plank case.
			if (mag.tile_Sprite.term.Term__Footstep__Sound__Plank(tile_Id))
			{
				sound_Id = _Sound._id.se.horse.leg.stone._1;
				break;
			}
			if (mag.tile_Sprite.term.Term__Footstep__Sound__Iron(tile_Id))
			{
				sound_Id = _Sound._id.se.horse.leg.iron._1;
				break;
			}
		}
		return sound_Id;
	}
	/// <summary>
	/// Plays the horse footstep for Sound_Id and Step by offering the sound manager one surface's
	/// _1 and _2 ids at a time. The branch bodies are empty: only the boolean results matter, and
	/// they stop the chain once a call returns true.
	/// </summary>
	public void Horse__Sound__Leg(int Sound_Id, int Step, Physics__Manager.Physics Phy)
	{
		// Grass is tried first and iron last. The order changes the outcome only if a Sound_Id
		// could satisfy more than one surface pair.
		if (mag.sound.Term__Footstep__Play(Sound_Id, Step, _Sound._id.se.horse.leg.grass._1, _Sound._id.se.horse.leg.grass._2, Phy))
		{
		}
		else if (mag.sound.Term__Footstep__Play(Sound_Id, Step, _Sound._id.se.horse.leg.leaf._1, _Sound._id.se.horse.leg.leaf._2, Phy))
		{
		}
		else if (mag.sound.Term__Footstep__Play(Sound_Id, Step, _Sound._id.se.horse.leg.stone._1, _Sound._id.se.horse.leg.stone._2, Phy))
		{
		}
		else if (mag.sound.Term__Footstep__Play(Sound_Id, Step, _Sound._id.se.horse.leg.beach._1, _Sound._id.se.horse.leg.beach._2, Phy))
		{
		}
		else if (mag.sound.Term__Footstep__Play(Sound_Id, Step, _Sound._id.se.horse.leg.sand._1, _Sound._id.se.horse.leg.sand._2, Phy))
		{
		}
		else if (mag.sound.Term__Footstep__Play(Sound_Id, Step, _Sound._id.se.horse.leg.snow._1, _Sound._id.se.horse.leg.snow._2, Phy))
		{
		}
		else if (mag.sound.Term__Footstep__Play(Sound_Id, Step, _Sound._id.se.horse.leg.iron._1, _Sound._id.se.horse.leg.iron._2, Phy))
		{
		}
	}
	//--------
	public class _Bicycle
	{
		/// <summary>
		/// The rider height offsets differ per vehicle: horse 5, bicycle 5, motorcycle 4, car 3.
		/// </summary>
		public readonly int           position_Y_Offset = 5;
		public   Objects              objects  = new Objects();
		public class Objects
		{
			public Position               position = new Position();
			public class Position
			{
				public readonly Vector2       sprite   = new Vector2( 1, -5);
				public readonly Vector2       _out     = new Vector2( 0, -5);
			}
		}
		public   Speed                speed = new Speed();
		public class Speed
		{
			public X                      x = new X();
			public class X
			{
				/// <summary>
				/// Unlike the motorcycle and car, the bicycle has explicit accelerate and brake
				/// settings and no turbo_Ratio.
				/// </summary>
				public readonly float         start               = 50;
				public readonly float         accelerate          = 200;
				public readonly float         accelerate_Opposite_Ratio   = 3;
				public readonly float         max                 = 400;
				public readonly float         effect_Offset_Ratio = 0.9f;
				public readonly float         decelerate          = 100;
				public readonly float         decelerate_Brake_Ratio = 4;
				public readonly float         bounce_Ratio        = 0.5f;
				public readonly float         jump_Ratio          = 0.75f;
				public readonly float         jump_Out_Ratio      = 0.5f;
				public readonly float         turn                = 30;
				public readonly float         sound_Stop          = 50;
			}
			public          Y          y = new Y();
			public class Y
			{
				public readonly float         decelerate_Rate     = 0.75f;
			}
			public readonly float         x_To_Y_Rate = 0.4f;
		}
		public   Sprite               sprite = new Sprite();
		public class Sprite
		{
			public   Body                 body = new Body();
			public class Body
			{
				public readonly float         position_Y_Offset = -5;
				public   Angle                angle = new Angle();
				public class Angle
				{
					public readonly float         max = 45;
				}
				public readonly float         speed = 5;
				public readonly float         speed_Ratio_Air = 0.1f;
			}
			public   Foot                 foot = new Foot();
			public class Foot
			{
				public readonly int           step_Max = 4;
				public   _Time                _time = new _Time();
				public class _Time
				{
					public readonly float         min = 0.05f;
					public readonly float         max = 0.2f;
					/// <summary>
					/// range is not readonly because Bicycle__Init fills it with max - min, which
					/// is 0.2 - 0.05 = 0.15. Until then it stays 0.
					/// </summary>
					public          float         range;
				}
			}
		}
		public   Effect               effect = new Effect();
		public class Effect
		{
			public   Position_Offset      position_Offset = new Position_Offset();
			public class Position_Offset
			{
				public   readonly Vector2     brake = new Vector2(-5, -5);
				public   readonly float       slope_Position_Y_Ratio = 2;
			}
		}
	}
	/// <summary>
	/// Must run once before the ride ids, the motorcycle and car sound slots, or the bicycle foot
	/// range are read. The four steps touch separate fields, so their order here does not matter.
	/// </summary>
	public void Init()
	{
		Ride__Init();
		Bicycle__Init();
		Motorcycle__Init();
		Car__Init();
	}
	void Ride__Init()
	{
		// s is a local counter starting at -1 and shared by ref across the Order calls. The value
		// each field gets therefore depends on its position in the sequence, and swapping the
		// calls can swap the ids.
		int s = -1;
		Order(ref s, ref _ride.type.up);
		Order(ref s, ref _ride.type.jump);
	}
	void Bicycle__Init()
	{
		// Worked example: 0.2 - 0.05 = 0.15. If min is ever raised above max, range becomes
		// negative.
		_bicycle.sprite.foot._time.range = _bicycle.sprite.foot._time.max - _bicycle.sprite.foot._time.min;
	}
	//--------
	public class _Motorcycle
	{
		public readonly int           position_Y_Offset = 4;
		public   Objects              objects  = new Objects();
		public class Objects
		{
			public Position               position = new Position();
			public class Position
			{
				public readonly Vector2       sprite   = new Vector2( 0, -4);
				public readonly Vector2       _out     = new Vector2( 0, -4);
			}
		}
		public   Speed                speed = new Speed();
		public class Speed
		{
			public X                      x = new X();
			public class X
			{
				public readonly float         start               = 50;
				public readonly float         max                 = 400;
				public readonly float         turbo_Ratio         = 2;
				public readonly float         opposite_Ratio      = 3;
				public readonly float         decelerate          = 800;
				public readonly float         bounce_Ratio        = 0.5f;
				public readonly float         jump_Ratio          = 0.75f;
				public readonly float         jump_Out_Ratio      = 0.5f;
				public readonly float         turn                = 50;
			}
			public          Y          y = new Y();
			public class Y
			{
				public readonly float         decelerate_Rate     = 1;
			}
			public readonly float         x_To_Y_Rate = 0.4f;
		}
		public   Sprite               sprite = new Sprite();
		public class Sprite
		{
			public   Body                 body = new Body();
			public class Body
			{
				public readonly float         position_Y_Offset = -7.5f;
				public   Back                 back = new Back();
				public class Back
				{
					public   _Time                _time = new _Time();
					public class _Time
					{
						public readonly float         brake = 0.1f;
						public readonly float         normal = 0.05f;
						public readonly float         turbo = 0.025f;
					}
				}
			}
			public   Shake                shake = new Shake();
			public class Shake
			{
				public readonly int           step_Max = 2;
				public   _Time                _time = new _Time();
				public class _Time
				{
					public readonly float         normal = 0.075f;
					public readonly float         turbo = 0.05f;
				}
				public readonly Vector2       position_Offset = new Vector2(0, 0.3f);
			}
		}
		public   Effect               effect = new Effect();
		public class Effect
		{
			public readonly Vector2       position_Offset = new Vector2(-7, -4);
			public readonly float         slope_Position_Y_Ratio = 2;
		}
		public   Sound                sound = new Sound();
		public class Sound
		{
			/// <summary>
			/// idle, normal and turbo are 0 until Motorcycle__Init numbers them through Order.
			/// </summary>
			public int                    idle;
			public int                    normal;
			public int                    turbo;
		}
	}
	void Motorcycle__Init()
	{
		// A fresh local counter is used, so this numbering starts from -1 again, independent of
		// Ride__Init and Car__Init.
		int s = -1;
		Order(ref s, ref _motorcycle.sound.idle);
		Order(ref s, ref _motorcycle.sound.normal);
		Order(ref s, ref _motorcycle.sound.turbo);
	}
	/// <summary>
	/// Animates the back (cape) layer of the player image while on a motorcycle. The frame time
	/// comes from the brake, normal or turbo state, and the image table from the side or standard
	/// facing. Sprite_Step and Sprite_Timer belong to the caller and are carried between calls by
	/// ref.
	/// </summary>
	public void Motorcycle__Image__Update(ref Player__Image Image, int[] Dressing_Id, int Depth, int State, ref int Sprite_Step, int Sprite_Step_Max, ref float Sprite_Timer)
	{
		// Only a body dressing that passes the cape test is animated. For any other body dressing
		// nothing here runs, and Sprite_Step and Sprite_Timer are left untouched.
		int cape_Id = Dressing_Id[_Dressing._type.body];
		if (mag.dressing.Term__Body__Back__Cape(cape_Id))
		{
			// If the state is none of brake, normal or turbo, time stays 0 and that 0 is passed to
			// the step timer.
			float time = 0;
			if (state.term.special.Motorcycle__Brake(State)) Set(ref time, _motorcycle.sprite.body.back._time.brake);
			else if (state.term.special.Motorcycle__Normal(State)) Set(ref time, _motorcycle.sprite.body.back._time.normal);
			else if (state.term.special.Motorcycle__Turbo(State))  Set(ref time, _motorcycle.sprite.body.back._time.turbo);
			// The step runs from 1 to Sprite_Step_Max and loops. The sprite is set only when this
			// call returns true.
			if (Term_Timer_Step_Loop(ref Sprite_Step, 1, Sprite_Step_Max, ref Sprite_Timer, time, true))
			{
				// Converts the 1-based step to a table index. For example, Sprite_Step 3 becomes
				// index 2.
				int image_step = (Sprite_Step - 1);
				// Index bounds come from the side running table even when the standard table is
				// read. Steps past its length leave the back sprite unchanged.
				if (image_step.Inside_Equal(0, _Image.state.motorcycle.side.running.Length - 1))
				{
					// If the state is neither side nor standard, IMAGE_ID stays 0 and is still
					// passed to the sprite setter.
					int IMAGE_ID = 0;
					if (state.term.special.Motorcycle__Side(State)) Set(ref IMAGE_ID, _Image.state.motorcycle.side.running[image_step]);
					else if (state.term.special.Motorcycle__Standard(State)) Set(ref IMAGE_ID, _Image.state.motorcycle.standard.running[image_step]);
					// The result is written straight into Image._body.back through the ref
					// parameter.
					mag.character.sprite.Set__Body__Back__Sprite(cape_Id, IMAGE_ID, Dressing_Id, false, Depth, ref Image._body.back);
				}
			}
		}
	}
	//--------
	public class _Car
	{
		/// <summary>
		/// The car sits lowest of the vehicles, and its sprite and exit positions share the 0.5
		/// horizontal shift.
		/// </summary>
		public readonly int           position_Y_Offset = 3;
		public   Objects            objects = new Objects();
		public class Objects
		{
			public Position               position = new Position();
			public class Position
			{
				public readonly Vector2       sprite   = new Vector2(0.5f, -3);
				public readonly Vector2       _out     = new Vector2(0.5f, -3);
			}
		}
		public   Speed              speed = new Speed();
		public class Speed
		{
			public X                      x = new X();
			public class X
			{
				public readonly float         start               = 50;
				/// <summary>
				/// The car's max of 300 is below the bicycle and motorcycle's 400. The start speed
				/// and the jump and bounce ratios match the motorcycle's.
				/// </summary>
				public readonly float         max                 = 300;
				public readonly float         turbo_Ratio         = 2;
				public readonly float         opposite_Ratio      = 3;
				public readonly float         decelerate          = 600;
				public readonly float         bounce_Ratio        = 0.5f;
				public readonly float         jump_Ratio          = 0.75f;
				public readonly float         jump_Out_Ratio      = 0.5f;
				public readonly float         turn                = 50;
			}
			public          Y          y = new Y();
			public class Y
			{
				public readonly float         decelerate_Rate     = 1;
			}
			public readonly float         x_To_Y_Rate = 0.4f;
		}
		public   Sprite             sprite = new Sprite();
		public class Sprite
		{
			public   Body                 body = new Body();
			public class Body
			{
				public readonly float         position_Y_Offset = -11;
				public   Angle                angle = new Angle();
				public class Angle
				{
					public readonly float         jump    = 30;
				}
			}
			public   Shake                shake = new Shake();
			public class Shake
			{
				public readonly int           step_Max = 2;
				public   _Time                _time = new _Time();
				public class _Time
				{
					public readonly float         normal = 0.075f;
					public readonly float         turbo = 0.05f;
				}
				public readonly Vector2       position_Offset = new Vector2(0, 0.3f);
			}
		}
		public   Effect             effect = new Effect();
		public class Effect
		{
			public readonly Vector2       position_Offset = new Vector2(-6, -3);
			public   Position_Y_Ratio     position_Y_Ratio = new Position_Y_Ratio();
			public class Position_Y_Ratio
			{
				/// <summary>
				/// Two separate vertical ratios are used for uphill and downhill slopes, where the
				/// bicycle and motorcycle each have a single slope_Position_Y_Ratio of 2.
				/// </summary>
				public readonly float         slope_Up        = 1.45f;
				public readonly float         slope_Down      = 0.5f;
			}
		}
		public   Sound              sound = new Sound();
		public class Sound
		{
			/// <summary>
			/// Like the motorcycle's sound slots, these are 0 until Car__Init runs.
			/// </summary>
			public int                    idle;
			public int                    normal;
			public int                    turbo;
		}
	}
	/// <summary>
	/// Same numbering pattern as Motorcycle__Init: a new counter from -1, applied to idle, normal
	/// and turbo in that order.
	/// </summary>
	void Car__Init()
	{
		int s = -1;
		Order(ref s, ref _car.sound.idle);
		Order(ref s, ref _car.sound.normal);
		Order(ref s, ref _car.sound.turbo);
	}
}
