/// <summary>
/// Holds the game's volume levels as a tree of nested serializable objects under one Unity
/// component: background music, sound effects grouped by object or activity, ambient noise by place
/// and time of day, and a background level. Almost every value is a public readonly float fixed by
/// its initializer, and callers reach it by path; for example, se.footstep.leather.pave._1 gives
/// 0.3. A few nodes pair a mutable current with a readonly max, and nothing here changes either
/// one. Every nested object is created by a field initializer, so no node is null after
/// construction. Unity's serializer skips readonly fields, so only the current fields can be stored
/// with the component or edited in the Inspector.
/// </summary>
[System.Serializable]
public class Sound__Volume : UnityEngine.MonoBehaviour {
	/// <summary>
	/// The music level is a single constant with no current/max pair, so nothing can adjust it at
	/// run time.
	/// </summary>
	public Bgm bgm = new Bgm ();
	/// <summary>
	/// Plain readonly floats here are fixed constants, while nested objects group related sounds
	/// under one path segment.
	/// </summary>
	public Se se = new Se ();
	/// <summary>
	/// Ambient levels are keyed by place, and for Field and City also by time of day; each leaf is
	/// a current/max pair.
	/// </summary>
	public Noise noise = new Noise ();
	/// <summary>
	/// Background is the only node whose current starts above zero.
	/// </summary>
	public Background background = new Background ();

	[System.Serializable]
	public class Bgm{
		public readonly float gameplay = 0.1f;
	}

	[System.Serializable]
	public class Se {
		/// <summary>
		/// Tile's _break carries an underscore because break is a C# keyword. _throw, _in and _out
		/// elsewhere follow the same pattern.
		/// </summary>
		public Tile tile = new Tile ();
		/// <summary>
		/// Every readonly float in this file lies between 0.05 and 1.0, so no entry asks for more
		/// than full level.
		/// </summary>
		public readonly float tap = 0.1f;
		public readonly float save = 1.0f;
		public readonly float shop = 0.6f;
		public readonly float increase = 0.2f;
		public readonly float invite = 1.0f;
		public readonly float take_Photo = 1.0f;
		public readonly float film = 1.0f;
		public readonly float notification = 1.0f;
		/// <summary>
		/// Rain, Thunder and River are the sound-effect entries that hold a mutable current next to
		/// their fixed max.
		/// </summary>
		public Rain rain = new Rain();
		public Thunder thunder = new Thunder();
		public River river = new River();
		public Footstep footstep = new Footstep();
		public readonly float pick = 1f;
		public readonly float fart = 1.0f;
		public readonly float brake = 0.15f;
		public readonly float jump = 0.1f;
		public readonly float fly = 0.2f;
		public readonly float heavy = 1.0f;
		public readonly float clapping = 1.0f;
		public readonly float eat = 1.0f;
		public readonly float kiss = 1.0f;
		public Slap slap = new Slap();
		public readonly float rock_Paper_Scissors = 1.0f;
		public readonly float _throw = 0.8f;
		public readonly float sit = 1.0f;
		public readonly float defecate = 1.0f;
		public readonly float piss = 1.0f;
		public readonly float tourist_Train = 0.4f;
		public Water water = new Water();
		public Lava lava = new Lava();
		public readonly float drink = 1.0f;
		public readonly float clink = 1.0f;
		public readonly float sneeze = 0.5f;
		public Umberlla umberlla = new Umberlla();
		public readonly float broom_Sweep = 0.7f;
		public readonly float watering = 1.0f;
		public readonly float whistle = 1.0f;
		public Light_Saber light_Saber = new Light_Saber();
		public readonly float laser = 1.0f;
		public readonly float inhale = 1.0f;
		public Bubble bubble = new Bubble();
		public Fire fire = new Fire ();
		public Door door = new Door();
		public readonly float window = 0.6f;
		public readonly float knock_Wood = 1.0f;
		public Clock clock = new Clock();
		public Tissue tissue = new Tissue ();
		public readonly float button_Switch = 1.0f;
		public readonly float switch_Electronic = 1.0f;
		public readonly float fan = 0.6f;
		public readonly float cooker = 0.3f;
		public readonly float cooker_Switch = 1.0f;
		public readonly float microwave = 1.0f;
		public readonly float microwave_Ding = 1.0f;
		public readonly float flush_Toilet = 1.0f;
		public readonly float exhaust_Fan = 0.3f;
		public readonly float washer = 0.5f;
		/// <summary>
		/// inertia_Ball and swing share the lowest effect value in the file, 0.05, with
		/// Slap.brandish and Clock.pendulum.
		/// </summary>
		public readonly float inertia_Ball = 0.05f;
		public readonly float swing = 0.05f;
		public readonly float gacha = 1.0f;
		public readonly float trigger = 1.0f;
		public readonly float explosion = 0.5f;
		public readonly float gear = 0.1f;
		public readonly float flappy_Disk = 1.0f;
		public readonly float treasure_Box = 1.0f;
		public readonly float ball = 0.8f;
		public readonly float gacha_Ball = 0.4f;
		public Bicycle bicycle = new Bicycle();
		public Motorcycle motorcycle = new Motorcycle();
		public Car car = new Car();
		public readonly float hen = 0.2f;
		public readonly float duck = 0.6f;
		public readonly float bird = 0.2f;
		public Horse horse = new Horse();
		public readonly float river_Move = 0.3f;
		public readonly float shell_Impact = 0.4f;
		public Tutorial tutorial = new Tutorial();
		public readonly float piano = 1.0f;
		public readonly float vibraphone = 1.0f;
		public Drum_Kit drum_Kit = new Drum_Kit();
		public readonly float trumpet = 1.0f;
		public readonly float temple_Bell = 0.5f;
		public readonly float temple_Block = 0.5f;
		public Taiko taiko = new Taiko ();
		public Crocodile_Dentist crocodile_Dentist = new Crocodile_Dentist();
		public Penguin_Trap penguin_Trap = new Penguin_Trap();
		public Connect_Four connect_Four = new Connect_Four();

		[System.Serializable]
		public class Tile {
			public readonly float add = 0.6f;
			public readonly float remove = 1.0f;
			public readonly float _break = 0.6f;
		}

		[System.Serializable]
		public class Rain {
			public Small small = new Small();
			public Large large = new Large();

			[System.Serializable]
			public class Small {
				/// <summary>
				/// current is a plain serialized field that starts at the float default 0. Unlike
				/// the readonly max, it can be saved with the component and changed at run time.
				/// </summary>
				public float current;
				public readonly float max      = 0.6f;
			}
			[System.Serializable]
			public class Large {
				public float current;
				public readonly float max      = 0.3f;
			}
		}

		[System.Serializable]
		public class Thunder {
			public float current;
			public readonly float max = 1.0f;
		}

		[System.Serializable]
		public class River{
			public float current;
			public readonly float max = 0.1f;
		}

		[System.Serializable]
		public class Footstep {
			public Grass grass = new Grass ();
			public Leaf leaf = new Leaf ();
			public Stone stone = new Stone ();
			public Beach beach = new Beach ();
			public Sand sand = new Sand ();
			public Snow snow = new Snow ();
			public Plank plank = new Plank ();
			public Iron iron = new Iron ();
			public Children children = new Children();
			public Leather leather = new Leather ();
			public Slipper slipper = new Slipper ();
			public Geta geta = new Geta ();

			[System.Serializable]
			public class Grass{
				public readonly float _1 = 0.1f;
				public readonly float _2 = 0.1f;
			}
			[System.Serializable]
			public class Leaf{
				public readonly float _1 = 0.15f;
				public readonly float _2 = 0.15f;
			}
			[System.Serializable]
			public class Stone{
				public readonly float _1 = 0.3f;
				public readonly float _2 = 0.3f;
			}
			[System.Serializable]
			public class Beach{
				public readonly float _1 = 0.07f;
				public readonly float _2 = 0.07f;
			}
			[System.Serializable]
			public class Sand{
				public readonly float _1 = 1f;
				public readonly float _2 = 1f;
			}
			[System.Serializable]
			public class Snow{
				public readonly float _1 = 0.4f;
				public readonly float _2 = 0.4f;
			}
			[System.Serializable]
			public class Plank{
				public readonly float _1 = 0.5f;
				public readonly float _2 = 0.5f;
			}
			[System.Serializable]
			public class Iron{
				public readonly float _1 = 0.4f;
				public readonly float _2 = 0.4f;
			}
			[System.Serializable]
			public class Children{
				public readonly float _1 = 0.2f;
				public readonly float _2 = 0.1f;
			}
			[System.Serializable]
			public class Leather {
				public Linoleum linoleum = new Linoleum ();
				public Pave pave = new Pave ();
				public Underground underground = new Underground ();

				[System.Serializable]
				public class Linoleum{
					public readonly float _1 = 0.9f;
					public readonly float _2 = 0.9f;
				}
				[System.Serializable]
				public class Pave{
					public readonly float _1 = 0.3f;
					public readonly float _2 = 0.3f;
				}
				[System.Serializable]
				public class Underground{
					public readonly float _1 = 0.4f;
					public readonly float _2 = 0.4f;
				}
			}
			[System.Serializable]
			public class Slipper{
				public readonly float _1 = 1f;
				public readonly float _2 = 1f;
			}
			[System.Serializable]
			public class Geta{
				public readonly float _1 = 0.4f;
				public readonly float _2 = 0.4f;
			}
		}

		[System.Serializable]
		public class Slap{
			public readonly float brandish = 0.05f;
			public readonly float hit = 0.5f;
		}

		[System.Serializable]
		public class Water{
			public readonly float _in = 1.0f;
			public readonly float _out = 1.0f;
			public readonly float inside = 1.0f;
			public Ripple ripple = new Ripple();

			[System.Serializable]
			public class Ripple{
				public readonly float _1 = 0.6f;
				public readonly float _2 = 0.6f;
			}
		}

		[System.Serializable]
		public class Lava{
			public readonly float _in = 0.2f;
			public readonly float inside = 1.0f;
		}

		[System.Serializable]
		public class Umberlla{
			public readonly float open = 0.5f;
			public readonly float close = 0.7f;
			public readonly float air_Float = 1.0f;
			public readonly float swing = 0.3f;
			public readonly float hit = 0.5f;
			public readonly float rain = 0.75f;
			public Paper paper = new Paper ();

			[System.Serializable]
			public class Paper{
				public readonly float open = 1.0f;
				public readonly float close = 1.0f;
			}
		}

		[System.Serializable]
		public class Light_Saber{
			public readonly float swing = 0.7f;
			public readonly float hit  = 0.2f;
		}

		[System.Serializable]
		public class Bubble{
			public readonly float appear = 1.0f;
			public readonly float pop = 1.0f;
		}

		[System.Serializable]
		public class Fire{
			public readonly float ignite = 1.0f;
			public readonly float burn = 0.4f;
		}

		[System.Serializable]
		public class Door{
			public readonly float bell  = 1.0f;
			public readonly float wood  = 1.0f;
			public readonly float glass = 0.4f;
			public readonly float iron  = 1.0f;
		}

		[System.Serializable]
		public class Clock{
			public readonly float hand      = 0.6f;
			public readonly float pendulum  = 0.05f;

		}

		[System.Serializable]
		public class Tissue{
			public readonly float get   = 1.0f;
			public readonly float brush = 1.0f;
		}

		[System.Serializable]
		public class Bicycle{
			public Pedal pedal = new Pedal();
			public readonly float wheel = 0.1f;
			public readonly float brake = 0.2f;
			public readonly float bell  = 1.0f;

			[System.Serializable]
			public class Pedal{
				public readonly float start = 1.0f;
				public readonly float end   = 0.7f;
			}
		}

		[System.Serializable]
		public class Motorcycle{
			public readonly float start  = 1.0f;
			public readonly float end    = 0.7f;
			public readonly float idle   = 1.0f;
			public readonly float normal = 0.5f;
			public readonly float turbo  = 0.7f;
		}

		[System.Serializable]
		public class Car{
			public readonly float start      = 1.0f;
			public readonly float end        = 1.0f;
			public readonly float idle       = 1.0f;
			public readonly float normal     = 0.7f;
			public readonly float turbo      = 1.0f;
			public readonly float horn       = 1.0f;
		}

		[System.Serializable]
		public class Horse{
			public readonly float roar    = 1.0f;
			public readonly float stamp   = 0.4f;
			public readonly float trot    = 0.8f;
			public readonly float gallop  = 0.5f;
			public Sound sound = new Sound ();
			public Leg leg = new Leg ();

			[System.Serializable]
			public class Sound{
				public readonly float _1  = 0.3f;
				public readonly float _2  = 0.3f;
				public readonly float _3  = 0.5f;
			}
			[System.Serializable]
			public class Leg{
				public Grass grass = new Grass();
				public Leaf leaf = new Leaf();
				public Stone stone = new Stone();
				public Beach beach = new Beach();
				public Sand sand = new Sand();
				public Snow snow = new Snow();
				public Iron iron = new Iron();

				[System.Serializable]
				public class Grass{
					public readonly float _1  = 0.6f;
					public readonly float _2 = 0.6f;
				}
				[System.Serializable]
				public class Leaf{
					public readonly float _1  = 0.6f;
					public readonly float _2 = 0.6f;
				}
				[System.Serializable]
				public class Stone{
					public readonly float _1 = 1.0f;
					public readonly float _2 = 1.0f;
				}
				[System.Serializable]
				public class Beach{
					public readonly float _1 = 0.5f;
					public readonly float _2 = 0.5f;
				}
				[System.Serializable]
				public class Sand{
					public readonly float _1 = 1f;
					public readonly float _2 = 1f;
				}
				[System.Serializable]
				public class Snow{
					public readonly float _1 = 0.9f;
					public readonly float _2 = 0.9f;
				}
				[System.Serializable]
				public class Iron{
					public readonly float _1 = 0.9f;
					public readonly float _2 = 0.9f;
				}
			}
		}

		[System.Serializable]
		public class Tutorial{
			public readonly float text = 0.2f;
			public readonly float success = 0.2f;
			public readonly float move = 0.4f;
			public readonly float action = 0.06f;
        	public readonly float shake = 0.1f;
		}

		[System.Serializable]
		public class Drum_Kit{
        	public readonly float hi_Hats    = 0.7f;
        	public readonly float crash = 0.5f;
        	public readonly float snare = 1f;
        	public readonly float kick       = 1f;
        	public readonly float tom_Small  = 1f;
        	public readonly float tom_Medium = 1f;
        	public readonly float tom_Floor  = 1f;
        	public readonly float ride = 1.0f;
		}

		[System.Serializable]
		public class Taiko{
			public readonly float dong = 0.5f;
			public readonly float ka = 0.5f;
		}

		[System.Serializable]
		public class Crocodile_Dentist{
			public readonly float tooth = 1f;
			public readonly float close = 1f;
			public readonly float open = 1f;
		}

		[System.Serializable]
		public class Penguin_Trap{
			public readonly float penguin_Fall = 0.2f;
			public readonly float penguin_Fly = 1f;
			public readonly float ice_Cube_Appear = 0.2f;
			public readonly float ice_Cube_Hit = 0.8f;
		}

		[System.Serializable]
		public class Connect_Four{
			public Piece piece = new Piece();
			public readonly float flash = 0.5f;
			public readonly float reset = 0.5f;

			[System.Serializable]
			public class Piece{
				public readonly float pick = 1f;
				public readonly float fall = 0.15f;
				public readonly float slot = 1f;
			}
		}
	}

	[System.Serializable]
	public class Noise{
		public Field field = new Field();
		public City city = new City();
		public Desert desert = new Desert();

		[System.Serializable]
		public class Field{
			public Morning morning = new Morning();
			public Night night = new Night();

			[System.Serializable]
			public class Morning{
				public float current;
				public readonly float max = 0.2f;
			}

			[System.Serializable]
			public class Night{
				public float current;
				public readonly float max = 0.1f;
			}
		}

		[System.Serializable]
		public class City{
			public Morning morning = new Morning();
			public Night night = new Night();

			[System.Serializable]
			public class Morning{
				public float current;
				public readonly float max = 0.4f;
			}

			[System.Serializable]
			public class Night{
				public float current;
				public readonly float max = 0.5f;
			}
		}

		[System.Serializable]
		public class Desert{
			public float current;
			public readonly float max = 1.0f;
		}
	}

	[System.Serializable]
	public class Background{
		/// <summary>
		/// current starts at 1 here, while every other current in the tree starts at 0.
		/// </summary>
		public float current = 1f;
		/// <summary>
		/// covered_Offset is a fixed 0.3 stored alongside current; nothing in this file combines
		/// the two.
		/// </summary>
		public readonly float covered_Offset = 0.3f;
	}


	/// <summary>
	/// The constructor body is empty. The field initializers above have already built the whole
	/// tree by the time it runs.
	/// </summary>
	public Sound__Volume () {}
}
