/*
 * Acts as the hub for one character's subsystems, together with its fixed tuning values and
 * per-character runtime data. Init starts the image, state, sprite and init parts in that order.
 * The Action__ methods shift a point by the character's physics offset and send it to the tile,
 * object or effect manager for interaction. The nested classes come in two kinds. Readonly-field
 * classes (Position, Collider, Speed, Part, Sprite_Names) hold constants, and classes with plain
 * fields (_Images, _States, _Effects) hold values that change while the game runs.
 */
using UnityEngine;
using static MyExtension;

public class Character__Manager : MyBehaviour {
	/// <summary>
	/// Gives access to the shared managers used by the Action__ methods.
	/// </summary>
	public Manager mag;
	public Character__Init init;
	public Character__Image image;
	public Character__State state;
	public Character__Physics physics;
	public Character__Sprite sprite;
	public Character__Effect effect;
	//---------
	public GameObject image_Prefab;
	public GameObject image_Head_Prefab;
	/// <summary>
	/// These three arrays hold runtime data. The element types have mutable fields, unlike the
	/// readonly tuning classes below.
	/// </summary>
	public _Images[] _images;
	public _States[] _states;
	public _Effects[] _effects;
	public Position position = new Position();
	public Collider collider = new Collider();
	public Speed speed = new Speed();
	public Part part = new Part();
	public Sprite_Names sprite_Names = new Sprite_Names();
	//Initialization
	public void Init() {
		image.Init();
		state.Init();
		sprite.Init();
		init.Init();
	}
	//Actions
	public void Action__Tile(Physics__Manager.Physics Phy, Vector2 Position, bool Is_Player = true) {
		Vector2 position = mag.physics.Position_Offset(Phy, Position);
		Vector2 p = mag.converter.Position__World__To__Tile_World(position);
		//Action
		mag.tile_Sprite.state.Term_Action_State(position, p, Is_Player);
	}
	/// <summary>
	/// Same offsetting as Action__Tile but with no tile conversion, so the objects manager receives
	/// a world position.
	/// </summary>
	public void Action__Objects(Physics__Manager.Physics Phy, Vector2 Position, bool Is_Player = true) {
		Vector2 position = mag.physics.Position_Offset(Phy, Position);
		//Action
		mag.objects.Term_Action(position, Is_Player);
	}
	/// <summary>
	/// Offsets the point, then asks the effect manager to test interaction at it, with no player
	/// flag.
	/// </summary>
	public void Action__Effect(Physics__Manager.Physics Phy, Vector2 Position) {
		Vector2 position = mag.physics.Position_Offset(Phy, Position);
		//Action
		mag.effect.Term__Interact__Point(position);
	}
	//Serialize
	[System.Serializable]
	public class Position {
		/// <summary>
		/// Unity does not serialize readonly fields, so despite [System.Serializable] these values
		/// always come from the initializers and cannot be changed in the Inspector.
		/// </summary>
		public readonly Vector2 start_Up_Offset = new Vector2(_Tile.pixel_Size.Half(), 0f);
	}
	[System.Serializable]
	public class Collider {
		public Standard standard = new Standard();
		public Horse horse = new Horse();
		public Bicycle bicycle = new Bicycle();
		public Motorcycle motorcycle = new Motorcycle();
		public Car car = new Car();
		//---------
		[System.Serializable]
		public class Standard {
			public readonly Vector2 pivot = Vector2.zero;
			public Size size = new Size();
			//---------
			[System.Serializable]
			public class Size {
				public readonly int width = 8;
				public readonly int height = 16;
			}
		}
		[System.Serializable]
		public class Horse {
			public readonly Vector2 pivot = new Vector2(0f, -5f);
			public Size size = new Size();
			//---------
			[System.Serializable]
			public class Size {
				public readonly int width = 16;
				public readonly int height = 20;
			}
		}
		[System.Serializable]
		public class Bicycle {
			public readonly Vector2 pivot = new Vector2(0f, -5f);
			public Size size = new Size();
			//---------
			[System.Serializable]
			public class Size {
				public readonly int width = 16;
				public readonly int height = 20;
			}
		}
		[System.Serializable]
		public class Motorcycle {
			public readonly Vector2 pivot = new Vector2(0f, -4f);
			public Size size = new Size();
			//---------
			[System.Serializable]
			public class Size {
				public readonly int width = 20;
				public readonly int height = 20;
			}
		}
		[System.Serializable]
		public class Car {
			public readonly Vector2 pivot = new Vector2(0f, -3f);
			public Size size = new Size();
			//---------
			[System.Serializable]
			public class Size {
				public readonly int width = 26;
				public readonly int height = 22;
			}
		}
	}
	[System.Serializable]
	public class Speed {
		public X x = new X();
		public Y y = new Y();
		//---------
		[System.Serializable]
		public class X {
			public readonly float standard = 100f;
			public readonly float decelerate_Ratio = 1f;
			public readonly float decelerate = 400f;
			public readonly float decelerate_Slope_Offset_Rate = 0.5f;
		}
		[System.Serializable]
		public class Y {
			public readonly float fall_limit = -300f;
			public readonly float gravity = 250f;
		}
	}
	//Manager
	[System.Serializable]
	public class _Images {
		public bool enable = true;
		public Depth depth = new Depth();
		//---------
		[System.Serializable]
		public class Depth {
			public int hat;
			public int head;
			public Arm arm = new Arm();
			public Leg leg = new Leg();
			public Foot foot = new Foot();
			//---------
			[System.Serializable]
			public class Arm {
				public _Image_Depth_Arm right = new _Image_Depth_Arm();
				public _Image_Depth_Arm left = new _Image_Depth_Arm();
			}
			[System.Serializable]
			public class Leg {
				public _Image_Depth_Leg right = new _Image_Depth_Leg();
				public _Image_Depth_Leg left = new _Image_Depth_Leg();
			}
			[System.Serializable]
			public class Foot {
				public _Image_Depth_Foot right = new _Image_Depth_Foot();
				public _Image_Depth_Foot left = new _Image_Depth_Foot();
			}
		}
	}
	[System.Serializable]
	public class _Image_Depth_Arm {
		public int sleeve;
		public int hand;
		public Upper upper = new Upper();
		public Lower lower = new Lower();
		//---------
		[System.Serializable]
		public class Upper {
			public int front;
			public int back;
		}
		[System.Serializable]
		public class Lower {
			public int front;
			public int back;
		}
	}
	[System.Serializable]
	public class _Image_Depth_Leg {
		public int upper;
		public int lower;
	}
	[System.Serializable]
	public class _Image_Depth_Foot {
		public int upper;
		public int lower;
	}
	[System.Serializable]
	public class _States {
		public int image_State;
		public Face face = new Face();
		public Head head = new Head();
		public Mouth mouth = new Mouth();
		public Hair hair = new Hair();
		public Hat hat = new Hat();
		public Hat_Trilinear hat_Trilinear = new Hat_Trilinear();
		public Handheld handheld = new Handheld();
		//---------
		[System.Serializable]
		public class Face {
			public bool enable = true;
			public int direction;
			public float lower_Position_Y_Offset;
			public float upper_Position_Y_Offset;
			public State state = new State();
			//---------
			[System.Serializable]
			public class State {
				public int eyes;
				public int eyes_Parts;
				public int brow;
				public int nose;
				public int beard;
				public int mouth;
				public Face_Plus face_Plus = new Face_Plus();
				//---------
				[System.Serializable]
				public class Face_Plus {
					public int lower;
					public int upper;
				}
			}
		}
		[System.Serializable]
		public class Head {
			public int state;
			public float upper_Position_Y_Offset;
		}
		[System.Serializable]
		public class Mouth {
			public int state;
		}
		[System.Serializable]
		public class Hair {
			public int state;
			public Back back = new Back();
			//---------
			[System.Serializable]
			public class Back {
				public int depth;
			}
		}
		[System.Serializable]
		public class Hat {
			public int state;
		}
		[System.Serializable]
		public class Hat_Trilinear {
			public Vector2 position_Root;
			public Vector2 position_Obj;
			public float angle;
			public string sprite_Name;
			public Scale scale = new Scale();
			public Animation animation = new Animation();
			public Sprite sprite = new Sprite();
			//---------
			[System.Serializable]
			public class Scale {
				public float x = 1;
				public float y = 1;
			}
			[System.Serializable]
			public class Animation {
				public int scale_Type;
			}
			[System.Serializable]
			public class Sprite {
				public int depth_Type;
				public Size size = new Size();
				//---------
				[System.Serializable]
				public class Size {
					public int width;
					public int height;
				}
			}
		}
		[System.Serializable]
		public class Handheld {
			public int depth;
			public int pivot;
			public int state;
			public bool enable = true;
		}
	}
	[System.Serializable]
	public class Part {
		public Head head = new Head();
		public Face face = new Face();
		public Mouth mouth = new Mouth();
		//---------
		public Hat_Trilinear hat_Trilinear = new Hat_Trilinear();
		public Objects objects = new Objects();
		//---------
		[System.Serializable]
		public class Head {
			public readonly float _long = 1f;
		}
		[System.Serializable]
		public class Face {
			public Lower lower = new Lower();
			public Upper upper = new Upper();
			//---------
			[System.Serializable]
			public class Lower {
				public readonly float up = 2f;
			}
			[System.Serializable]
			public class Upper {
				public readonly float up = 1f;
			}
		}
		[System.Serializable]
		public class Mouth {
			public readonly float sprite_Offset = -2f;
		}
		[System.Serializable]
		public class Hat_Trilinear {
			public Position position = new Position();
			public Angle angle = new Angle();
			public Sprite_Size sprite_Size = new Sprite_Size();
			//---------
			[System.Serializable]
			public class Position {
				public Root root = new Root();
				public _Object _object = new _Object();
				//---------
				[System.Serializable]
				public class Root {
					public readonly Vector2 middle = new Vector2(0f, 3.5f);
					public readonly Vector2 standard = new Vector2(2.5f, 3.5f);
					public readonly Vector2 standard_Up = new Vector2(1.5f, 4f);
					public readonly Vector2 side = new Vector2(6f, 3.5f);
					public readonly Vector2 back_Up = new Vector2(0f, 6f);
				}
				[System.Serializable]
				public class _Object {
					public readonly Vector2 middle = Vector2.zero;
					public Light_Spot light_Spot = new Light_Spot();
					//---------
					[System.Serializable]
					public class Light_Spot {
						/// <summary>
						/// These y offsets rise with the light sprite length: 11 for third, 16.5
						/// for half, 29.5 for standard and 30.5 for side.
						/// </summary>
						public readonly Vector2 standard = new Vector2(0f, 29.5f);
						public readonly Vector2 side = new Vector2(0f, 30.5f);
						public readonly Vector2 half = new Vector2(0f, 16.5f);
						public readonly Vector2 third = new Vector2(0f, 11f);
					}
				}
			}
			[System.Serializable]
			public class Angle {
				public readonly float middle = 0f;
				public readonly float side = -90f;
				public readonly float standard_Up = -60f;
				public readonly float standard_Down = -105f;
				public readonly float slope_Down = -97.5f;
			}
			[System.Serializable]
			public class Sprite_Size {
				public readonly int middle = 12;
				public Light_Spot light_Spot = new Light_Spot();
				//---------
				[System.Serializable]
				public class Light_Spot {
					/// <summary>
					/// Width stays 18 throughout, and the heights follow the fractions: 66 full, 33
					/// half (66/2) and 22 third (66/3).
					/// </summary>
					public Full full = new Full();
					public Half half = new Half();
					public Third third = new Third();
					//---------
					[System.Serializable]
					public class Full {
						public readonly int width = 18;
						public readonly int height = 66;
					}
					[System.Serializable]
					public class Half {
						public readonly int width = 18;
						public readonly int height = 33;
					}
					[System.Serializable]
					public class Third {
						public readonly int width = 18;
						public readonly int height = 22;
					}
				}
			}
		}
		[System.Serializable]
		public class Objects {
			public Position position = new Position();
			//---------
			[System.Serializable]
			public class Position {
				public Stun _stun = new Stun();
				//---------
				public readonly Vector2 pick = new Vector2(7f, 0f);
				public readonly Vector2 carry = new Vector2(8f, 6f);
				public readonly Vector2 run_Carry = new Vector2(8f, 7f);
				public readonly Vector2 dash_Carry = new Vector2(-4f, 7f);
				public readonly Vector2 brake_Carry = new Vector2(7f, 6f);
				public readonly Vector2 action_Carry = new Vector2(9f, 6f);
				public readonly Vector2 throw_Charge_Standard = new Vector2(-9f, 3f);
				public readonly Vector2 throw_Charge_Up = new Vector2(-9f, 4f);
				public Throw _throw = new Throw();
				//---------
				[System.Serializable]
				public class Stun {
					public readonly Vector2 _1 = new Vector2(7f, 7f);
					public readonly Vector2 _2 = new Vector2(9f, 5f);
				}
				[System.Serializable]
				public class Throw {
					public readonly Vector2 charge = new Vector2(-11f, 2f);
					public Action action = new Action();
					//---------
					[System.Serializable]
					public class Action {
						public readonly float y = 4f;
					}
				}
			}
		}
	}
	[System.Serializable]
	public class Sprite_Names {
		/// <summary>
		/// The only sprite name held here.
		/// </summary>
		public readonly string arrow = "Player_Arrow";
	}
	[System.Serializable]
	public class _Effects {
		public float timer;
		public float time;
	}
}
