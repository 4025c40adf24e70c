/*
 * Holds a tree of int fields, grouped into nested plain classes under four roots: single, server
 * (with its own single and client parts), client and common. Init assigns these fields by passing
 * each one by reference to Order, together with one counter that starts at -1 and is shared across
 * all the calls. Because of that, a field's value can depend on where it sits in that sequence.
 * The field number is handled last. Every container object is created by a field initializer, so
 * the whole tree already exists when the component is constructed, before Init runs.
 */
using ExitGames.Client.Photon;
using MEC;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
using static Util;

public class Network__Multiplayer__Beside__Method : MyBehaviour
{
	/// <summary>
	/// Marked NonSerialized, so Unity neither saves it nor shows it in the inspector. It starts at
	/// 0, and within this class it changes only through the last Order call in Init.
	/// </summary>
	[System.NonSerialized]
	public int number = 0;
	/// <summary>
	/// The four root objects are built by field initializers, and each nested class builds its own
	/// children the same way. Init dereferences long paths such as
	/// server.client.guest.profile.birthday, so removing any of these initializers would make Init
	/// throw a NullReferenceException.
	/// </summary>
	public Single single = new Single();
	public Server server = new Server();
	public Client client = new Client();
	public Common common = new Common();
	
	/// <summary>
	/// Assigns every int field in the tree by passing one counter through Order. Calling it again
	/// runs the same sequence from a fresh counter, because a is a local that is reset to -1 on
	/// each call.
	/// </summary>
	public void Init()
	{
		// The counter is passed by ref to every call, so each Order call sees whatever the
		// previous call left in it. Changing the start value of -1 can change the result for every
		// field.
		int a = -1;
		
		// The order of these lines matters. Because a is shared by reference, a field's value can
		// depend on every call before it. Inserting, removing or reordering any line can change
		// the value of every field after it.
		Order(ref a, ref single.search_Server);
		Order(ref a, ref single.invite_Verify);
		Order(ref a, ref single.data_Account_Send);
		Order(ref a, ref single.data_Position_Request);
		Order(ref a, ref single.data_Background_Request);
		Order(ref a, ref single.data_Period_Request);
		Order(ref a, ref single.data_Weather_Request);
		Order(ref a, ref single.data_Dressing_Send);
		Order(ref a, ref single.data_World_Start);
		Order(ref a, ref single.init_Complete);
		
		// Here server.single means Server.Single, a class distinct from the outer Single even
		// though the names match. Its ten fields come right after the ten top-level single fields.
		Order(ref a, ref server.single.add_Server);
		Order(ref a, ref server.single.invite_Reject);
		Order(ref a, ref server.single.invite_Pass);
		Order(ref a, ref server.single.data_World_Size_Send);
		Order(ref a, ref server.single.data_Position_Send);
		Order(ref a, ref server.single.data_Background_Send);
		Order(ref a, ref server.single.data_Period_Send);
		Order(ref a, ref server.single.data_Weather_Send);
		Order(ref a, ref server.single.data_World_Start);
		Order(ref a, ref server.single.data_World_Send);
		
		// The server.client block visits connect, guest, tile, objects, the flat swing, bell and
		// horn fields, then background, period, weather, explosion, effect and sound. This is the
		// same order in which the fields are declared in Server.Client.
		Order(ref a, ref server.client.connect.start_Game);
		Order(ref a, ref server.client.connect.joining.start);
		Order(ref a, ref server.client.connect.joining.end);
		Order(ref a, ref server.client.connect.server_Disconnect);
		Order(ref a, ref server.client.connect.kick);
		Order(ref a, ref server.client.connect.client_Disconnect);
		Order(ref a, ref server.client.guest.add);
		Order(ref a, ref server.client.guest.remove);
		Order(ref a, ref server.client.guest.profile.main);
		Order(ref a, ref server.client.guest.profile.name);
		Order(ref a, ref server.client.guest.profile.gender);
		Order(ref a, ref server.client.guest.profile.birthday.day);
		Order(ref a, ref server.client.guest.profile.birthday.month);
		Order(ref a, ref server.client.guest.profile.birthday.year);
		Order(ref a, ref server.client.guest.position.x);
		Order(ref a, ref server.client.guest.position.y);
		Order(ref a, ref server.client.guest.direction);
		Order(ref a, ref server.client.guest.speed.x);
		Order(ref a, ref server.client.guest.speed.y);
		Order(ref a, ref server.client.guest.root.position_Y);
		Order(ref a, ref server.client.guest.root.angle);
		Order(ref a, ref server.client.guest.state);
		Order(ref a, ref server.client.guest.dressing.change);
		Order(ref a, ref server.client.tile.replace);
		Order(ref a, ref server.client.tile.add);
		Order(ref a, ref server.client.tile.remove);
		Order(ref a, ref server.client.tile.clear);
		Order(ref a, ref server.client.tile._lock);
		Order(ref a, ref server.client.tile.trigger_Origin);
		Order(ref a, ref server.client.tile.toggle_State);
		Order(ref a, ref server.client.tile.state_Step);
		Order(ref a, ref server.client.tile.state_Swing_Leave_Jump);
		Order(ref a, ref server.client.tile.state_Drum_Kit);
		Order(ref a, ref server.client.objects.add.tile);
		Order(ref a, ref server.client.objects.add.gacha_Ball);
		Order(ref a, ref server.client.objects.add.bullet);
		Order(ref a, ref server.client.objects.remove);
		Order(ref a, ref server.client.objects.pick_Up);
		Order(ref a, ref server.client.objects.pick_Down);
		Order(ref a, ref server.client.objects._throw);
		Order(ref a, ref server.client.objects.ride);
		Order(ref a, ref server.client.objects.ride_Out_Idle);
		Order(ref a, ref server.client.objects.ride_Out_Move);
		Order(ref a, ref server.client.objects.bicycle_Light_Step);
		Order(ref a, ref server.client.objects.motorcycle_Light_Step);
		Order(ref a, ref server.client.objects.bounce);
		Order(ref a, ref server.client.swing_Speed);
		Order(ref a, ref server.client.bicycle_Bell);
		Order(ref a, ref server.client.motorcycle_Horn_Play);
		Order(ref a, ref server.client.motorcycle_Horn_Stop);
		Order(ref a, ref server.client.car_Horn_Play);
		Order(ref a, ref server.client.car_Horn_Stop);
		Order(ref a, ref server.client.background.change);
		Order(ref a, ref server.client.period.change);
		Order(ref a, ref server.client.weather.change);
		Order(ref a, ref server.client.explosion.camera_Shake);
		Order(ref a, ref server.client.explosion.player);
		Order(ref a, ref server.client.effect.standard);
		Order(ref a, ref server.client.effect.color_);
		Order(ref a, ref server.client.sound.play);
		Order(ref a, ref server.client.sound.play_Position);
		Order(ref a, ref server.client.sound.stop);
		
		// The outer client group is not a copy of server.client. It has disconnect instead of the
		// connect block and no guest add, remove or main fields. Its profile has request, tile
		// replace, add and remove each wrap a request field, and objects.add has request where
		// server.client has tile. Its explosion has only range, and it has no background, period
		// or weather fields.
		Order(ref a, ref client.disconnect);
		Order(ref a, ref client.guest.profile.request);
		Order(ref a, ref client.guest.profile.name);
		Order(ref a, ref client.guest.profile.gender);
		Order(ref a, ref client.guest.profile.birthday.day);
		Order(ref a, ref client.guest.profile.birthday.month);
		Order(ref a, ref client.guest.profile.birthday.year);
		Order(ref a, ref client.guest.position.x);
		Order(ref a, ref client.guest.position.y);
		Order(ref a, ref client.guest.direction);
		Order(ref a, ref client.guest.speed.x);
		Order(ref a, ref client.guest.speed.y);
		Order(ref a, ref client.guest.root.position_Y);
		Order(ref a, ref client.guest.root.angle);
		Order(ref a, ref client.guest.state);
		Order(ref a, ref client.guest.dressing.change);
		Order(ref a, ref client.tile.replace.request);
		Order(ref a, ref client.tile.add.request);
		Order(ref a, ref client.tile.remove.request);
		Order(ref a, ref client.tile.clear);
		Order(ref a, ref client.tile._lock);
		Order(ref a, ref client.tile.trigger_Origin);
		Order(ref a, ref client.tile.toggle_State);
		Order(ref a, ref client.tile.state_Step);
		Order(ref a, ref client.tile.state_Swing_Leave_Jump);
		Order(ref a, ref client.tile.state_Drum_Kit);
		Order(ref a, ref client.objects.add.request);
		Order(ref a, ref client.objects.add.gacha_Ball);
		Order(ref a, ref client.objects.add.bullet);
		Order(ref a, ref client.objects.remove);
		Order(ref a, ref client.objects.pick_Up);
		Order(ref a, ref client.objects.pick_Down);
		Order(ref a, ref client.objects._throw);
		Order(ref a, ref client.objects.ride);
		Order(ref a, ref client.objects.ride_Out_Idle);
		Order(ref a, ref client.objects.ride_Out_Move);
		Order(ref a, ref client.objects.bicycle_Light_Step);
		Order(ref a, ref client.objects.motorcycle_Light_Step);
		Order(ref a, ref client.objects.bounce);
		Order(ref a, ref client.swing_Speed);
		Order(ref a, ref client.bicycle_Bell);
		Order(ref a, ref client.motorcycle_Horn_Play);
		Order(ref a, ref client.motorcycle_Horn_Stop);
		Order(ref a, ref client.car_Horn_Play);
		Order(ref a, ref client.car_Horn_Stop);
		Order(ref a, ref client.explosion.range);
		Order(ref a, ref client.effect.standard);
		Order(ref a, ref client.effect.color_);
		Order(ref a, ref client.sound.play);
		Order(ref a, ref client.sound.play_Position);
		Order(ref a, ref client.sound.stop);
		
		// In the common group, crocodile_Dentist, penguin_Trap and connect_Four each visit their
		// ready pair first, then their remaining fields in declaration order.
		Order(ref a, ref common.give_Candy);
		Order(ref a, ref common.direction);
		Order(ref a, ref common.position);
		Order(ref a, ref common.speed.x);
		Order(ref a, ref common.speed.y);
		Order(ref a, ref common.state__To);
		Order(ref a, ref common.stun);
		Order(ref a, ref common.shy);
		Order(ref a, ref common.hand_In_Hand.join);
		Order(ref a, ref common.hand_In_Hand.relieve);
		Order(ref a, ref common.hand_In_Hand.shake.initiative.front.start);
		Order(ref a, ref common.hand_In_Hand.shake.initiative.front.end);
		Order(ref a, ref common.hand_In_Hand.shake.initiative.back.start);
		Order(ref a, ref common.hand_In_Hand.shake.initiative.back.end);
		Order(ref a, ref common.slap_Bear);
		Order(ref a, ref common.umberlla_Together);
		Order(ref a, ref common.sit_Front_Drink_Ready_Side);
		Order(ref a, ref common.crocodile_Dentist.ready.request);
		Order(ref a, ref common.crocodile_Dentist.ready.send__Open);
		Order(ref a, ref common.crocodile_Dentist.state);
		Order(ref a, ref common.crocodile_Dentist.tooth__Press);
		Order(ref a, ref common.crocodile_Dentist.to_Close);
		Order(ref a, ref common.penguin_Trap.ready.request);
		Order(ref a, ref common.penguin_Trap.ready.send);
		Order(ref a, ref common.penguin_Trap.state.start);
		Order(ref a, ref common.penguin_Trap.state.end);
		Order(ref a, ref common.penguin_Trap.ice_Cube.input_Effect);
		Order(ref a, ref common.penguin_Trap.ice_Cube.hit);
		Order(ref a, ref common.penguin_Trap.ice_Cube.drop);
		Order(ref a, ref common.penguin_Trap.wheel.rotate);
		Order(ref a, ref common.penguin_Trap.wheel.angle);
		Order(ref a, ref common.connect_Four.ready.request);
		Order(ref a, ref common.connect_Four.ready.send);
		Order(ref a, ref common.connect_Four.piece.pick);
		Order(ref a, ref common.connect_Four.piece.keep);
		Order(ref a, ref common.connect_Four.piece.fall.drop);
		Order(ref a, ref common.connect_Four.piece.fall.slot);
		Order(ref a, ref common.connect_Four.reset);
		Order(ref a, ref common.chat.message.text);
		// This is the final call, so the counter it receives has passed through every field above.
		// Adding or removing a field anywhere above changes what this call receives.
		Order(ref a, ref number);
		
		return;
	}
	
	/// <summary>
	/// These are the top-level fields, visited first by Init. None of the nested classes is marked
	/// Serializable, so Unity's serializer skips them and their values exist only at runtime.
	/// </summary>
	public class Single
	{
		public int search_Server;
		public int invite_Verify;
		public int data_Account_Send;
		public int data_Position_Request;
		public int data_Background_Request;
		public int data_Period_Request;
		public int data_Weather_Request;
		public int data_Dressing_Send;
		public int data_World_Start;
		public int init_Complete;
	}
	
	/// <summary>
	/// Inside Server, the names Single and Client resolve to Server.Single and Server.Client rather
	/// than the outer classes of the same name. This is because C# looks up nested type names from
	/// the innermost enclosing type outward.
	/// </summary>
	public class Server
	{
		public Single single = new Single();
		public Client client = new Client();
		
		public class Single
		{
			public int add_Server;
			public int invite_Reject;
			public int invite_Pass;
			public int data_World_Size_Send;
			public int data_Position_Send;
			public int data_Background_Send;
			public int data_Period_Send;
			public int data_Weather_Send;
			public int data_World_Start;
			public int data_World_Send;
		}
		
		public class Client
		{
			public Connect connect = new Connect();
			
			/// <summary>
			/// Joining holds a start and end pair. Init visits them between start_Game and
			/// server_Disconnect, which matches where the joining field is declared.
			/// </summary>
			public class Connect
			{
				public int start_Game;
				public Joining joining = new Joining();
				
				public class Joining
				{
					public int start;
					public int end;
				}
				
				public int server_Disconnect;
				public int kick;
				public int client_Disconnect;
			}
			
			public Guest guest = new Guest();
			
			/// <summary>
			/// Guest keeps two-axis values such as position and speed as separate x and y fields,
			/// so each axis gets its own Order call.
			/// </summary>
			public class Guest
			{
				public int add;
				public int remove;
				
				public Profile profile = new Profile();
				
				public class Profile
				{
					public int main;
					public int name;
					public int gender;
					
					public Birthday birthday = new Birthday();
					
					public class Birthday
					{
						public int day;
						public int month;
						public int year;
					}
				}
				
				public Position position = new Position();
				
				public class Position
				{
					public int x;
					public int y;
				}
				
				public int direction;
				
				public Speed speed = new Speed();
				
				public class Speed
				{
					public int x;
					public int y;
				}
				
				public Root root = new Root();
				
				public class Root
				{
					public int position_Y;
					public int angle;
				}
				
				public int state;
				
				public Dressing dressing = new Dressing();
				
				public class Dressing
				{
					public int change;
				}
			}
			
			public Tile tile = new Tile();
			
			/// <summary>
			/// The field is named _lock because lock is a C# keyword and cannot be a bare
			/// identifier. _throw in Objects is named that way for the same reason.
			/// </summary>
			public class Tile
			{
				public int replace;
				public int add;
				public int remove;
				public int clear;
				public int _lock;
				public int trigger_Origin;
				public int toggle_State;
				public int state_Step;
				public int state_Swing_Leave_Jump;
				public int state_Drum_Kit;
			}
			
			public Objects objects = new Objects();
			
			/// <summary>
			/// The nested Add group comes first in Objects. Init visits add.tile, add.gacha_Ball
			/// and add.bullet before remove and the remaining flat fields.
			/// </summary>
			public class Objects
			{
				public Add add = new Add();
				
				public class Add
				{
					public int tile;
					public int gacha_Ball;
					public int bullet;
				}
				
				public int remove;
				public int pick_Up;
				public int pick_Down;
				public int _throw;
				public int ride;
				public int ride_Out_Idle;
				public int ride_Out_Move;
				public int bicycle_Light_Step;
				public int motorcycle_Light_Step;
				public int bounce;
			}
			
			public int swing_Speed;
			public int bicycle_Bell;
			public int motorcycle_Horn_Play;
			public int motorcycle_Horn_Stop;
			public int car_Horn_Play;
			public int car_Horn_Stop;
			
			/// <summary>
			/// Background, Period and Weather each wrap a single change field. They appear only in
			/// Server.Client, with no counterpart in the outer Client.
			/// </summary>
			public Background background = new Background();
			
			public class Background
			{
				public int change;
			}
			
			public Period period = new Period();
			
			public class Period
			{
				public int change;
			}
			
			public Weather weather = new Weather();
			
			public class Weather
			{
				public int change;
			}
			
			public Explosion explosion = new Explosion();
			
			public class Explosion
			{
				public int camera_Shake;
				public int player;
			}
			
			public Effect effect = new Effect();
			
			public class Effect
			{
				public int standard;
				public int color_;
			}
			
			public Sound sound = new Sound();
			
			public class Sound
			{
				public int play;
				public int play_Position;
				public int stop;
			}
		}
	}
	
	/// <summary>
	/// Init visits this group fourth, after server.client and before common. Changing its shape
	/// changes the counter state that every common field and number receive.
	/// </summary>
	public class Client
	{
		public int disconnect;
		
		public Guest guest = new Guest();
		
		public class Guest
		{
			public Profile profile = new Profile();
			
			public class Profile
			{
				public int request;
				public int name;
				public int gender;
				
				public Birthday birthday = new Birthday();
				
				public class Birthday
				{
					public int day;
					public int month;
					public int year;
				}
			}
			
			public Position position = new Position();
			
			public class Position
			{
				public int x;
				public int y;
			}
			
			public int direction;
			
			public Speed speed = new Speed();
			
			public class Speed
			{
				public int x;
				public int y;
			}
			
			public Root root = new Root();
			
			public class Root
			{
				public int position_Y;
				public int angle;
			}
			
			public int state;
			
			public Dressing dressing = new Dressing();
			
			public class Dressing
			{
				public int change;
			}
		}
		
		public Tile tile = new Tile();
		
		/// <summary>
		/// Replace, Add and Remove each wrap one request field, so Init reaches them as
		/// tile.replace.request and the like. Any code that uses these paths depends on this
		/// nesting.
		/// </summary>
		public class Tile
		{
			public Replace replace = new Replace();
			
			public class Replace
			{
				public int request;
			}
			
			public Add add = new Add();
			
			public class Add
			{
				public int request;
			}
			
			public Remove remove = new Remove();
			
			public class Remove
			{
				public int request;
			}
			
			public int clear;
			public int _lock;
			public int trigger_Origin;
			public int toggle_State;
			public int state_Step;
			public int state_Swing_Leave_Jump;
			public int state_Drum_Kit;
		}
		
		public Objects objects = new Objects();
		
		public class Objects
		{
			public Add add = new Add();
			
			public class Add
			{
				public int request;
				public int gacha_Ball;
				public int bullet;
			}
			
			public int remove;
			public int pick_Up;
			public int pick_Down;
			public int _throw;
			public int ride;
			public int ride_Out_Idle;
			public int ride_Out_Move;
			public int bicycle_Light_Step;
			public int motorcycle_Light_Step;
			public int bounce;
		}
		
		public int swing_Speed;
		public int bicycle_Bell;
		public int motorcycle_Horn_Play;
		public int motorcycle_Horn_Stop;
		public int car_Horn_Play;
		public int car_Horn_Stop;
		
		public Explosion explosion = new Explosion();
		
		public class Explosion
		{
			public int range;
		}
		
		public Effect effect = new Effect();
		
		public class Effect
		{
			public int standard;
			public int color_;
		}
		
		public Sound sound = new Sound();
		
		public class Sound
		{
			public int play;
			public int play_Position;
			public int stop;
		}
	}
	
	/// <summary>
	/// Init visits this group last, just before number. Its Speed pairs x and y, while direction
	/// and position here are single fields.
	/// </summary>
	public class Common
	{
		public int give_Candy;
		public int direction;
		public int position;
		
		public Speed speed = new Speed();
		
		public class Speed
		{
			public int x;
			public int y;
		}
		
		public int state__To;
		public int stun;
		public int shy;
		
		public Hand_In_Hand hand_In_Hand = new Hand_In_Hand();
		
		public class Hand_In_Hand
		{
			public int join;
			public int relieve;
			
			public Shake shake = new Shake();
			
			/// <summary>
			/// Initiative splits into Front and Back, each with start and end. That gives four
			/// fields, visited as front.start, front.end, back.start, back.end.
			/// </summary>
			public class Shake
			{
				public Initiative initiative = new Initiative();
				
				public class Initiative
				{
					public Front front = new Front();
					
					public class Front
					{
						public int start;
						public int end;
					}
					
					public Back back = new Back();
					
					public class Back
					{
						public int start;
						public int end;
					}
				}
			}
		}
		
		public int slap_Bear;
		public int umberlla_Together;
		public int sit_Front_Drink_Ready_Side;
		
		public Crocodile_Dentist crocodile_Dentist = new Crocodile_Dentist();
		
		/// <summary>
		/// Crocodile_Dentist, Penguin_Trap and Connect_Four each declare their own nested Ready
		/// class. These are separate types despite the shared name, so a Ready from one cannot be
		/// assigned to another's ready field.
		/// </summary>
		public class Crocodile_Dentist
		{
			public Ready ready = new Ready();
			
			public class Ready
			{
				public int request;
				public int send__Open;
			}
			
			public int state;
			public int tooth__Press;
			public int to_Close;
		}
		
		public Penguin_Trap penguin_Trap = new Penguin_Trap();
		
		public class Penguin_Trap
		{
			public Ready ready = new Ready();
			
			public class Ready
			{
				public int request;
				public int send;
			}
			
			public State state = new State();
			
			public class State
			{
				public int start;
				public int end;
			}
			
			public Ice_Cube ice_Cube = new Ice_Cube();
			
			public class Ice_Cube
			{
				public int input_Effect;
				public int hit;
				public int drop;
			}
			
			public Wheel wheel = new Wheel();
			
			public class Wheel
			{
				public int rotate;
				public int angle;
			}
		}
		
		public Connect_Four connect_Four = new Connect_Four();
		
		public class Connect_Four
		{
			public Ready ready = new Ready();
			
			public class Ready
			{
				public int request;
				public int send;
			}
			
			public Piece piece = new Piece();
			
			public class Piece
			{
				public int pick;
				public int keep;
				
				public Fall fall = new Fall();
				
				/// <summary>
				/// Fall nests drop and slot under piece, and Init visits them after pick and keep
				/// but before reset.
				/// </summary>
				public class Fall
				{
					public int drop;
					public int slot;
				}
			}
			
			public int reset;
		}
		
		/// <summary>
		/// Chat holds one field two levels down, reached as common.chat.message.text. It is the
		/// last field visited before number.
		/// </summary>
		public Chat chat = new Chat();
		
		public class Chat
		{
			public Message message = new Message();
			
			public class Message
			{
				public int text;
			}
		}
	}
}
