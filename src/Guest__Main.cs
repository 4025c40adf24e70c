/*
 * Holds the data and helper components for one guest character and drives them. Init sets up the
 * character in a fixed order: physics, dressing, sprite, name label, effects, any ridden object,
 * then the starting state. After that, _Update advances the state, physics and sprite only while
 * the guest passes the camera's display test. Position, direction, speed and root pose all live in
 * the shared phy record, which the speed and root helpers change and then copy onto the image
 * transforms. Objects_Bind and its companion methods attach a registry object to this guest and
 * detach it again.
 */
using UnityEngine;//Vector2 etc

public class Guest__Main : MyBehaviour
{
	/// <summary>
	/// Central manager used to reach character state tests, the camera display test, the objects
	/// registry and the liquid effect update.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Helper components that Init and _Update call in turn; each gets its own Init or _Update call
	/// from this class.
	/// </summary>
	public Guest__Physics physics;
	public Guest__State _state;
	public Guest__Sprite sprite;
	public Guest__Effect effect;
	public Guest__Sound sound;

	public GameObject image_Pivot;
	
	[System.NonSerialized] public GameObject image_Obj;
	/// <summary>
	/// Filled in outside Init. Direction checks it for null, but the Root_* methods and
	/// Objects_Bind_Position use it directly, so it must be set before those run.
	/// </summary>
	[System.NonSerialized] public Player__Image image;
	
	public GameObject name_Obj;
	public UILabel name_Label;
	
	[System.NonSerialized] public Guest__Cursor cursor;
	[System.NonSerialized] public GameObject cursor_Obj;
	
	[System.NonSerialized] public string name;
	/// <summary>
	/// One entry per dressing type, parsed from the dressing string in Init__Dressing.
	/// </summary>
	[System.NonSerialized] public int[] dressing_Id;
	
	/// <summary>
	/// Current character state id. Init seeds it, and both Name_Refresh and Cursor_Refresh test it
	/// for the hidden/invisible case.
	/// </summary>
	[System.NonSerialized] public int state;
	
	[System.NonSerialized] public int image_State;
	[System.NonSerialized] public string[] sprite_Name;
	
	public Character__Manager._Effects[] _effects;
	
	//Class
	public Guest__Main.Account account = new Guest__Main.Account();
	
	public Guest__Main._Physics _physics = new Guest__Main._Physics();
	
	/// <summary>
	/// Shared physics record: world position, direction, speed with its per-frame additions, and
	/// the root pose mirrored onto the image.
	/// </summary>
	public Physics__Manager.Physics phy = new Physics__Manager.Physics();
	
	public Guest__Main.__State __state = new Guest__Main.__State();
	
	public Guest__Main.Objects objects = new Guest__Main.Objects();
	
	public Guest__Main.__Sprite _sprite = new Guest__Main.__Sprite();
	
	public Guest__Main._Animation _animation = new Guest__Main._Animation();
	
	public Character__Effect.Effect eff = new Character__Effect.Effect();
	
	
	
	//---------------------------------------------------------------------------------------//
	
	public void Init(int Id, Vector2 Position, int Direction_, int State, int Kind_Id, int Object_Id, string Parent_Name, int Parent_Id, string Dressing)
	{
		// Physics is initialised first, so position and direction are in place before the sprite,
		// effects and state are set up.
		physics.Init(Position, Direction_);
		
		// Dressing ids are parsed before sprite.Init runs.
		Init__Dressing(Dressing);
		sprite.Init(Id);
		
		Name_Refresh();
		
		effect.Init();
		
		
		// Sets state to idle standard, so _state.To starts from that value when it switches to the
		// requested State.
		Set(ref state, mag.character.state._id.idle.standard);
		
		// A riding state's object is started before the state switch that depends on it.
		Init__State__Objects(State, Kind_Id, Object_Id, Parent_Name, Parent_Id);
		_state.To(State, true);
		
		
		// Runs one physics step before Init returns, ahead of the first _Update.
		physics._Update();
		
		return;
	}
	
	void Init__Dressing(string Dressing)
	{
		dressing_Id = new int[_Dressing._type.number];
		
		_Dressing.String_To_Id(ref dressing_Id, Dressing);
		
		return;
	}
	
	void Init__State__Objects(int State, int Kind_Id, int Object_Id, string Parent_Name, int Parent_Id)
	{
		// The tests run in order (horse, bicycle, motorcycle, car) and the first match wins. A
		// special-object state that matches none of them starts nothing. Only the horse start gets
		// the extra true argument.
		if(mag.character.state.term.Special__Objects(State))
		{
			if(mag.character.state.term.special.Horse(State))
			{
				_state.special.objects.animal.horse._Start(Kind_Id, Object_Id, Parent_Name, Parent_Id, true);
			}
			else if(mag.character.state.term.special.Bicycle(State))
			{
				_state.special.objects.vehicle.bicycle.Start_(Kind_Id, Object_Id, Parent_Name, Parent_Id);
			}
			else if(mag.character.state.term.special.Motorcycle(State))
			{
				_state.special.objects.vehicle.motorcycle.Start_(Kind_Id, Object_Id, Parent_Name, Parent_Id);
			}
			else if(mag.character.state.term.special.Car(State))
			{
				_state.special.objects.vehicle.car.Start_(Kind_Id, Object_Id, Parent_Name, Parent_Id);
			}
		}
		
		return;
	}
	
	public void _Update()
	{
		// When the display test fails, the whole frame is skipped: state, physics, sprite and
		// liquid effect all freeze for this guest.
		if(mag.camera.Term__Display(phy.position.world, 1))
		{
			// Clears last frame's speed additions first, so speed.add holds only what this frame's
			// Speed_Add calls add.
			Speed_Add_Zero();
			
			_state._Update();
			physics._Update();
			sprite._Update();
			
			mag.character.effect.Liquid__Update(ref eff, ref phy, state, false);
		}
		
		return;
	}
	
	public void Name_Refresh()
	{
		// The label shows only when the global guest-name setting is on and the state is not
		// hidden/invisible.
		if(Term_Name_Display())
		{
			Active(name_Obj, true);
			
			Label_Text(ref name_Label, account.user_Name);
		}
		else
		{
			Active(name_Obj, false);
		}
		
		return;
	}
	
	bool Term_Name_Display()
	{	
		if(Global.setting.multiplayer.guest_Name)
		{
			if(false == mag.character.state.term.special.Hide__Invisible(state))
			{
				return true;
			}
		}
		
		return false;
	}
	
	public void Cursor_Refresh()
	{
		// The cursor is hidden for invisible guests. Otherwise it shows only when the display test
		// fails and hides when the guest passes it.
		if(mag.character.state.term.special.Hide__Invisible(state))
		{
			False(cursor_Obj);
		}
		else
		{
			Vector2 pos = Vector2.zero;
			
			if(mag.camera.Term__Display(phy.position.world, ref pos, 1))
			{
				False(cursor_Obj);
			}
			else
			{
				True(cursor_Obj);
			}
		}
		
		return;
	}
	
	public void Direction(int Direction_)
	{
		Set(ref phy.direction, Direction_);
		
		// The direction value is used as the X scale of image.root.
		if(image != null) ScaleSetX(image.root, phy.direction);
		
		return;
	}
	
	void Direction_Random()
	{		
		// Range with integer bounds excludes the upper bound, so rand is 0 or 1 and each direction
		// has an even chance.
		int rand = UnityEngine.Random.Range(0, 2);
		
		if(rand == 0) Direction(right);
		else Direction(left);
		
		return;
	}
	
	public void Speed_Zero()
	{
		Speed_Zero_X();
		Speed_Zero_Y();
		
		return;
	}
	
	public void Speed_Zero_X()
	{
		Zero(ref phy.speed.x);
		
		return;
	}
	
	public void Speed_Zero_Y()
	{
		Zero(ref phy.speed.y);
		
		return;
	}
	
	public void Speed_Add_Zero()
	{
		Zero(ref phy.speed.add.x);
		Zero(ref phy.speed.add.y);
		
		return;
	}
	
	public void Speed_Add()
	{
		Speed_Add_X();
		Speed_Add_Y();
		
		return;
	}
	
	public void Speed_Add_X()
	{
		// Skipped when speed is exactly zero. Otherwise TiMe of the speed is added to speed.add,
		// which builds up until the next _Update clears it.
		if(phy.speed.x != 0f)
		{
			phy.speed.add.x += MyExtension.TiMe(phy.speed.x);
		}
		
		return;
	}
	
	public void Speed_Add_Y()
	{
		if(phy.speed.y != 0f)
		{
			phy.speed.add.y += MyExtension.TiMe(phy.speed.y);
		}
		
		return;
	}
	
	//Root Motion
	
	public void Root__Reset()
	{
		Root_Position_Y(0f);
		Root_Angle(0f);
		Root_Offset_Zero();
		
		return;
	}
	
	public void Root_Position_Angle(float Y = 0f, float Angle = 0f)
	{
		Root_Position_Y(Y);
		Root_Angle(Angle);
		
		return;
	}
	
	public void Root_Position_Y(float Y)
	{
		// Each root setter stores the value in phy.root and then applies that stored value, so
		// phy.root matches the image. Y goes to image.root, angle to image.angle and offset to
		// image.offset.
		Set(ref phy.root.position_Y, Y);
		
		PosSetY(image.root, phy.root.position_Y);
		
		return;
	}
	
	public void Root_Angle(float Angle)
	{
		Set(ref phy.root.angle, Angle);
		
		AngleSet(image.angle, phy.root.angle);
		
		return;
	}
	
	public void Root_Offset(Vector2 Offset)
	{
		Set(ref phy.root.offset, Offset);
		
		PosSet(image.offset, phy.root.offset);
		
		return;
	}
	
	public void Root_Offset_Zero()
	{
		Set(ref phy.root.offset, Vector2.zero);
		
		PosSet(image.offset, phy.root.offset);
		
		return;
	}
	
	//Objects
	
	public bool Objects_Bind(int Kind_Id, int Object_Id, string Parent_Name, int Parent_Id)
	{
		// When the check fails, nothing is changed and false is returned, so the previous binding
		// stays in place.
		if(Term_Objects(Kind_Id, Object_Id))
		{
			Set(ref objects.kind_Id, Kind_Id);
			Set(ref objects.object_Id, Object_Id);
			
			Set(ref objects.parent_Name, Parent_Name);
			Set(ref objects.parent_Id, Parent_Id);
			
			
			// The object is looked up by kind, then by index within that kind. The bound object's
			// _parent record is then pointed back to this guest.
			objects.cls = mag.objects.kinds[Kind_Id].objects[Object_Id];
			
			Set(ref objects.cls._parent.type, mag.objects._parent.type.guest);
			Set(ref objects.cls._parent.name, objects.parent_Name);
			Set(ref objects.cls._parent.id, Parent_Id);
			
			objects.cls._parent.guest = this;
			
			return true;
		}
		
		return false;
	}
	
	public void Objects_Bind_Position(Vector2 Position)
	{		
		if(objects.cls)
		{
			// Parenting under image.angle makes the object follow the root angle set by
			// Root_Angle. Scale is reset to one before the position is applied.
			Parent(objects.cls.root, image.angle);
			
			ScaleOne(objects.cls.root);
			
			PosSet(objects.cls.root, Position);
		}
		
		return;
	}
	
	public void Objects_Unbind()
	{		
		// Skipped when cls is unset.
		if(objects.cls)
		{
			// Only moves the object back under the registry root. The ids and cls stay recorded
			// until Objects_Clear runs.
			Parent(objects.cls.root, mag.objects.root);
			
			ScaleOne(objects.cls.root);
		}
		
		return;
	}
	
	public void Objects_Clear()
	{
		// Puts back the same -1, empty and null values the Objects class starts with, meaning
		// nothing is bound.
		Set(ref objects.kind_Id, -1);
		Set(ref objects.object_Id, -1);
		
		Set(ref objects.parent_Name, string.Empty);
		Set(ref objects.parent_Id, -1);
		
		objects.cls = null;
		
		return;
	}
	
	public bool Term_Objects(int Kind_Id, int Object_Id)
	{	
		if(mag.objects.Term__Kind_Object_Id(Kind_Id, Object_Id))
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Overload that checks a kind against a parent name and id instead of an object id.
	/// </summary>
	public bool Term_Objects(int Kind_Id, string Parent_Name, int Parent_Id)
	{	
		if(mag.objects.Term__Kind_Parent(Kind_Id, Parent_Name, Parent_Id))
		{
			return true;
		}
		
		return false;
	}
	
	
	
	//---------------------------------------------------------------------------------------//
	
	#region Class
	
	public class Account
	{
		public bool is_Logined;
		
		public string elvito_Id;
		
		public int[] date_Register;
		
		public string user_Name = "PLAYER";
		
		public int[] portrait;
		
		public string introduce;
		
		public int gender;
		
		public Birthday birthday = new Birthday();
		
		
		
		//--------------------------------------------------//
		
		public class Birthday
		{
			public int day;
			public int month;
			public int year;
		}
	}
	
	
	
	public class _Physics
	{
		public Climb climb = new Climb();
		
		
		
		//--------------------------------------------------//
		
		public class Climb
		{
			public Contact[] contact;
			
			public int margin_Bottom;
			
			
			
			//--------------------------------------------------//
			
			public class Contact
			{
				public bool top;
				public bool bottom;
			}
		}
	}
	
	
	
	/// <summary>
	/// Scratch data for each state: shared step, timer, time and number, plus one sub-object per
	/// state with that state's own counters and timers.
	/// </summary>
	public class __State
	{
		public int step;

		public float timer;

		public float time;
		
		public int number;
		
		public _Idle _idle = new _Idle();
		
		public _Fart _fart = new _Fart();
		
		public _Run _run = new _Run();
		
		public _Brake _brake = new _Brake();
		
		public _Umberlla_Float _umberlla_Float = new _Umberlla_Float();
		
		public _Broom_Fly _broom_Fly = new _Broom_Fly();
		
		public _Hand_In_Hand _hand_In_Hand = new _Hand_In_Hand();
		
		public _Umberlla _umberlla = new _Umberlla();
		
		public _Blow_Bubble _blow_Bubble = new _Blow_Bubble();
		
		public _Whistle _whistle = new _Whistle();
		
		public _Slash _slash = new _Slash();
		
		public _Gun_Shoot _gun_Shoot = new _Gun_Shoot();
		
		public _Defecate _defecate = new _Defecate();
		
		public _Sleep _sleep = new _Sleep();
		
		public _Swing _swing = new _Swing();
		
		public _Trumpet _trumpet = new _Trumpet();
		
		public _Horse _horse = new _Horse();
		
		public _Bicycle _bicycle = new _Bicycle();
		
		public _Motorcycle _motorcycle = new _Motorcycle();
		
		public _Car _car = new _Car();
		
		public _Move_Fast _move_Fast = new _Move_Fast();
		
		
		
		//--------------------------------------------------//
		
		public class _Idle
		{
			public int animation;
		}
		
		
		
		public class _Fart
		{
			public Shake shake = new Shake();
			
			
			
			//--------------------------------------------------//
			
			public class Shake
			{
				public int step;
				
				public float timer;
			}
		}
		
		
		
		public class _Run
		{
			public int step;
			
			public float timer;
		}
		
		
		
		public class _Brake
		{
			public float speed;
		}
		
		
		
		public class _Umberlla_Float
		{
			public float timer;
		}
		
		
		
		public class _Broom_Fly
		{
			public Effect effect = new Effect();
			
			
			
			//--------------------------------------------------//
			
			public class Effect
			{
				public float timer;
			}
		}
		
		
		
		public class _Hand_In_Hand
		{
			public User user = new User();
			
			
			
			//--------------------------------------------------//
			
			public class User
			{
				/// <summary>
				/// User names for the front and back positions; both start empty.
				/// </summary>
				public string front = string.Empty;
				
				public string back = string.Empty;
			}
		}
		
		
		
		public class _Umberlla
		{
			public Effect effect = new Effect();
			
			
			
			//--------------------------------------------------//
			
			public class Effect
			{
				public float timer;
			}
		}
		
		
		
		public class _Blow_Bubble
		{
			public int step;
			
			public Timer timer = new Timer();
			
			
			
			//--------------------------------------------------//
			
			public class Timer
			{
				public float state;
				
				public float sprite;
			}
		}
		
		
		
		public class _Whistle
		{
			public float timer;
		}
		
		
		
		public class _Slash
		{
			public float timer;
		}
		
		
		
		public class _Gun_Shoot
		{
			public int step;
			
			public float timer;
		}
		
		
		
		public class _Defecate
		{
			public int step;
			
			public AnimationCurve animation;
			
			public Shake shake = new Shake();
			
			
			
			//--------------------------------------------------//
			
			public class Shake
			{
				public int step;
				
				public float timer;
			}
		}
		
		
		
		public class _Sleep
		{
			public int step;
			
			public Front front = new Front();
			
			
			
			//--------------------------------------------------//
			
			public class Front
			{
				public Roll roll = new Roll();
				
				
				
				//--------------------------------------------------//
				
				public class Roll
				{
					public float timer;
				}
			}
		}
		
		
		
		public class _Swing
		{
			public int step;
			
			public float speed;
			
			public float position;
		}
		
		
		
		public class _Trumpet
		{
			public Effect effect = new Effect();
			
			
			
			//--------------------------------------------------//
			
			public class Effect
			{
				public float timer;
				
				public float time;
			}
		}
		
		
		
		public class _Horse
		{
			public int step;
			
			public float timer;
			
			public float time;
		}
		
		
		
		public class _Bicycle
		{
			public int step;
			
			public float timer;
		}
		
		
		
		public class _Motorcycle
		{
			public int step;
			
			public float timer;
			
			public float time;
		}
		
		
		
		public class _Car
		{
			public int step;
			
			public float timer;
			
			public float time;
		}
		
		
		
		public class _Move_Fast
		{
			public float timer;
		}
	}
	
	
	
	/// <summary>
	/// The bound object is held twice, as the general cls reference and as optional typed
	/// references. ids of -1 and an empty parent name mark no binding.
	/// </summary>
	public class Objects
	{
		public Objects__Main cls;
		
		public Objects__Horse horse;
		
		public Objects__Bicycle bicycle;
		
		public Objects__Motorcycle motorcycle;
		
		public Objects__Car car;
		
		
		
		public int kind_Id = -1;
		
		public int object_Id = -1;
		
		public string parent_Name = string.Empty;
		
		public int parent_Id = -1;
	}
	
	
	
	/// <summary>
	/// Sprite-side bookkeeping: depth, active flag, step counters and timers, plus blink, hat, face
	/// direction and face part states.
	/// </summary>
	public class __Sprite
	{
		public int depth_Id;
		
		public bool is_Active;

		public int step;
		
		public int step_Max;
		
		public float timer;
		
		public float time;
		
		public int direction;

		public Blink blink = new Blink();
		
		public Hat_Trilinear hat_Trilinear = new Hat_Trilinear();

		public Face face = new Face();
		
		
		
		//--------------------------------------------------//
		
		public class Blink
		{
			public int step;
			
			public float timer;
		}

		public class Hat_Trilinear
		{
			public float alpha;
			
			public float timer;

			public float time;

			/// <summary>
			/// Starts at 1, unlike the other step counters, which start at 0.
			/// </summary>
			public int step = 1;
			
			public int scale_Type;
		}

		public class Face
		{
			public int direction;
			
			public State state = new State();
			
			
			
			//--------------------------------------------------//
			
			public class State
			{
				public int eyes;
				
				public int nose;
				
				public int beard;
				
				public int mouth;
				
				
				
				public Face_Plus face_Plus = new Face_Plus();
				
				
				
				//--------------------------------------------------//
				
				public class Face_Plus
				{
					public int lower;
					
					public int upper;
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Animation curves for the head and for each arm's root and lower segments, with one shared
	/// timer.
	/// </summary>
	public class _Animation
	{
		public Head head = new Head();
		
		public Arm arm = new Arm();
		
		public float timer;
		
		
		
		//--------------------------------------------------//
		
		public class Head
		{
			public AnimationCurve angle;
		}

		public class Arm
		{
			public Right right = new Right();
			
			public Left left = new Left();
			
			
			
			//--------------------------------------------------//
			
			public class Right
			{
				public Root root = new Root();
				
				public Lower lower = new Lower();
				
				
				
				//--------------------------------------------------//
				
				public class Root
				{
					public AnimationCurve angle;
				}
				
				public class Lower
				{
					public AnimationCurve angle;
				}
			}
			
			public class Left
			{
				public Root root = new Root();
				
				public Lower lower = new Lower();
				
				
				
				//--------------------------------------------------//
				
				public class Root
				{
					public AnimationCurve angle;
				}
				
				public class Lower
				{
					public AnimationCurve angle;
				}
			}
		}
	}
	
	#endregion
}
