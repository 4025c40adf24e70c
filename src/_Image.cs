/*
 * Declares data containers only, with no methods: every type here is a set of public fields with
 * defaults, and the static fields of _Image expose one shared copy of each to any code that names
 * the class. Two-dimensional arrays of per-part records (angles, offsets, positions, scales and
 * __Sprite settings for head, neck, body, arm, hand, leg, foot and plus parts) are declared but
 * never allocated here, so they stay null until some other code fills them. The State tree groups
 * int and int[] fields by action and variant, and __State.Step holds fixed readonly counts. Small
 * Id classes and the depth classes hold plain ints. Because almost everything is public and
 * static, a write from any caller changes what every reader sees.
 */
using UnityEngine;

/// <summary>
/// Although _Image is a MonoBehaviour and can be attached as a component, nearly all of its data is
/// static, so every attached instance shares the same arrays, state and step tables. Only _air_Kiss
/// and _fart are per-instance.
/// </summary>
public class _Image : MonoBehaviour {
	/// <summary>
	/// This field and the thirteen arrays below it are two-dimensional and are indexed by two ints.
	/// They are never allocated in this class, so any indexing throws NullReferenceException until
	/// they are assigned. After allocation, each element is still null until an object is stored in
	/// it, because allocating an array of a class type does not construct its elements.
	/// </summary>
	public static Head_Sprites[,] head_Sprites;
	public static Neck_Sprites[,] neck_Sprites;
	public static Body_Pivots[,] body_Pivots;
	public static Body_Upper_Sprites[,] body_Upper_Sprites;
	public static Body_Lower_Sprites[,] body_Lower_Sprites;
	public static Body_Back_Sprites[,] body_Back_Sprites;
	public static Arm_Pivots[,] arm_Pivots;
	public static Arm_Sprites[,] arm_Sprites;
	public static Hand_Sprites[,] hand_Sprites;
	public static Leg_Pivots[,] leg_Pivots;
	public static Leg_Sprites[,] leg_Sprites;
	public static Foot_Pivots[,] foot_Pivots;
	public static Foot_Sprites[,] foot_Sprites;
	public static Plus_Sprites[,] plus_Sprites;

	/// <summary>
	/// A single State object is created when the class is initialised. Every nested object in the
	/// tree is built eagerly by a field initializer, so a path such as state.squat.sneeze.end never
	/// hits null. However, every int[] field in the tree starts as null, and every int starts at 0.
	/// </summary>
	public static State state = new State ();
	/// <summary>
	/// Several nested types here have identical shapes but are distinct types. Examples are
	/// Squat.Sneeze, Sneeze and Sit.Front.Sneeze, and the Gun_Shoot classes inside Brake, Climb,
	/// Jump and Fly. An instance of one cannot be assigned to a field of another, so values must be
	/// copied field by field.
	/// </summary>
	public class State {
		/// <summary>
		/// This array is null until assigned. __State.Step.stun is 2 and matches it by name, but
		/// nothing in this class sizes the array from that value.
		/// </summary>
		public int[] stun;

		public int pick;
		public int down;
		public int tumble;

		public int umberlla_Float;
		public int[] broom_Sweep;
		public int watering;
		public int[] swing;

		public int number;

		/// <summary>
		/// Idle wraps three _Idle variants. _Idle is also reused by hand_In_Hand.front.idle,
		/// hand_In_Hand.back.idle, drink.standard, drink.clink.ready, umberlla.up and
		/// umberlla.together.standard, so adding a field to _Idle adds it at every one of those
		/// places.
		/// </summary>
		public class Idle {
			public _Idle standard = new _Idle ();
			public _Idle carry = new _Idle ();
			public _Idle umberlla = new _Idle ();
		}
		public class _Idle {
			public int standard;
			public int pocket;
			public int slim;
			public int kimono;

			/// <summary>
			/// Because Droop is nested inside _Idle and created by its initializer, each _Idle
			/// instance owns its own separate Droop.
			/// </summary>
			public Droop droop = new Droop ();
			public class Droop {
				public int standard;
				public int close;
			}
		}

		public Idle idle = new Idle ();

		/// <summary>
		/// Slap_Bear is three levels deep: a variant, then _1 or _2, then the int fields _1 or _2.
		/// For example, state.slap_Bear.pocket._2._1 selects one value. The total is five variants
		/// × two × two = 20 ints.
		/// </summary>
		public class Slap_Bear {
			public _Slap_Bear standard = new _Slap_Bear ();
			public _Slap_Bear close = new _Slap_Bear ();
			public _Slap_Bear pocket = new _Slap_Bear ();
			public _Slap_Bear slim = new _Slap_Bear ();
			public _Slap_Bear kimono = new _Slap_Bear ();
		}
		public class _Slap_Bear {
			public __Slap_Bear _1 = new __Slap_Bear ();
			public __Slap_Bear _2 = new __Slap_Bear ();
		}
		public class __Slap_Bear {
			public int _1;
			public int _2;
		}

		public Slap_Bear slap_Bear = new Slap_Bear ();

		/// <summary>
		/// Squat mixes single ints with the action array. Its nested groups (fart, kneel_Give,
		/// rock_Paper_Scissors and sneeze) are all created eagerly.
		/// </summary>
		public class Squat {
			public int standard;
			public int[] action;
			public int umberlla;

			public class Fart {
				public int ready;
				public int action;
			}

			public Fart fart = new Fart ();

			public class Kneel_Give {
				public int ready;
				public int[] action;
			}

			public Kneel_Give kneel_Give = new Kneel_Give ();
			/// <summary>
			/// This field uses the outer __Rock_Paper_Scissors type directly.
			/// State.rock_Paper_Scissors is different: it wraps three of these, one per variant.
			/// </summary>
			public __Rock_Paper_Scissors rock_Paper_Scissors = new __Rock_Paper_Scissors ();

			public class Sneeze {
				public int ready;
				public int action;

				public class End {
					public int middle;
					public int left;
					public int right;
					public int up;
					public int down;
				}

				public End end = new End ();
			}

			public Sneeze sneeze = new Sneeze ();
		}

		public Squat squat = new Squat ();

		/// <summary>
		/// Run holds only arrays, and all five are null until assigned. The matching count in
		/// __State.Step.run is 8.
		/// </summary>
		public class Run {
			public int[] standard;
			public int[] carry;
			public int[] throw_Charge;
			public int[] umberlla;
			public int[] blow_Bubble;
		}
		public Run run = new Run ();

		/// <summary>
		/// Inside Dash, Gun_Shoot.shoot and end are int[]. In Brake, Climb, Jump, Fly and the
		/// shared _Gun_Shoot, the same names are single ints, so code that reads both shapes must
		/// handle them differently.
		/// </summary>
		public class Dash {
			public int[] standard;
			public int[] carry;

			public class Gun_Shoot {
				public int[] shoot;
				public int[] end;
			}

			public Gun_Shoot gun_Shoot = new Gun_Shoot ();
		}

		public Dash dash = new Dash ();

		public class Brake {
			public int standard;
			public int carry;
			public int slash;

			public class Gun_Shoot {
				public int shoot;
				public int end;
			}

			public Gun_Shoot gun_Shoot = new Gun_Shoot ();
		}

		public Brake brake = new Brake ();

		public class Slide {
			public int standard;
			public int umberlla;
		}

		public Slide slide = new Slide ();

		/// <summary>
		/// Walk splits into back and front, and each is a separate _Walk whose two arrays start
		/// null.
		/// </summary>
		public class Walk {
			public _Walk back = new _Walk ();
			public _Walk front = new _Walk ();
		}

		public class _Walk {
			public int[] standard;
			public int[] umberlla;
		}

		public Walk walk = new Walk ();

		public class Climb {
			public int[] move;
			public int[] action;

			public class Blow_Bubble {
				public int ready;
				public int[] move;
			}

			public Blow_Bubble blow_Bubble = new Blow_Bubble ();

			public class Slash {
				public int action;
				public int end;
			}

			public Slash slash = new Slash ();

			public class Gun_Shoot {
				public int shoot;
				public int end;
			}

			public Gun_Shoot gun_Shoot = new Gun_Shoot ();
		}

		public Climb climb = new Climb ();

		public class Jump {
			public int standard;
			public int carry;
			public int throw_Charge;
			public int[] action;
			public int blow_Bubble;

			public class Slash {
				public int action;
				public int end;
			}

			public Slash slash = new Slash ();

			public class Gun_Shoot {
				public int shoot;
				public int end;
			}

			public Gun_Shoot gun_Shoot = new Gun_Shoot ();
		}

		public Jump jump = new Jump ();

		/// <summary>
		/// Fly.standard is an array while pocket is a single int. The carry, throw_Charge and
		/// umberlla fields reuse the outer _Fly, which holds standard and pocket as single ints.
		/// </summary>
		public class Fly {
			public int[] standard;
			public int pocket;
			public _Fly carry = new _Fly ();
			public _Fly throw_Charge = new _Fly ();
			public _Fly umberlla = new _Fly ();

			public class Slash {
				public int action;
				public int end;
			}

			public Slash slash = new Slash ();

			public class Gun_Shoot {
				public int shoot;
				public int end;
			}

			public Gun_Shoot gun_Shoot = new Gun_Shoot ();
		}

		public Fly fly = new Fly ();

		public class Press_Down {
			public int ready;
			public int down;
		}

		public Press_Down press_Down = new Press_Down ();

		public class Broom_Fly {
			public int _float;
			public int move;
			public int turn;
		}

		public Broom_Fly broom_Fly = new Broom_Fly ();

		/// <summary>
		/// Action.up and the three Standard fields are arrays that start null, whereas the Carry
		/// variants are single ints.
		/// </summary>
		public class Action {
			public int[] up;

			public class Standard {
				public int[] standard;
				public int[] pocket;
				public int[] kimono;
			}

			public Standard standard = new Standard ();

			public class Carry {
				public int standard;
				public int pocket;
				public int kimono;
			}

			public Carry carry = new Carry ();
		}

		public Action action = new Action ();

		/// <summary>
		/// This uses the shared _Eat type, which Sit.Side.eat also uses, so both have the same
		/// ready int and action array.
		/// </summary>
		public _Eat eat = new _Eat ();

		public class Kiss {
			public int ready;
			public int action;
			public int end;
		}

		public Kiss kiss = new Kiss ();
		
		/// <summary>
		/// Air_Kiss holds six _Air_Kiss objects: standard, droop.standard, droop.close, pocket,
		/// slim and kimono. The per-instance _air_Kiss field of _Image is a separate object of the
		/// same type and is not one of these six.
		/// </summary>
		public class Air_Kiss {
			public _Air_Kiss standard = new _Air_Kiss ();

			public class Droop {
				public _Air_Kiss standard = new _Air_Kiss ();
				public _Air_Kiss close = new _Air_Kiss ();
			}
			public Droop droop = new Droop ();

			public _Air_Kiss pocket = new _Air_Kiss ();
			public _Air_Kiss slim = new _Air_Kiss ();
			public _Air_Kiss kimono = new _Air_Kiss ();
		}

		public Air_Kiss air_Kiss = new Air_Kiss ();

		/// <summary>
		/// Hand_In_Hand is split into front, middle and back groups. Their Walk classes have the
		/// same shape but are distinct types. Front.fly and Back.fly reuse _Fly, while Middle.fly
		/// is a single int.
		/// </summary>
		public class Hand_In_Hand {
			public class Greet {
				public int standard;
				public int droop;
				public int pocket;
			}

			public Greet greet = new Greet ();

			public class Front {
				public int[] run;
				public _Idle idle = new _Idle ();

				public class Walk {
					public int[] back;
					public int[] front;
				}

				public Walk walk = new Walk ();

				public class Jump {
					public int standard;
					public int[] action;
				}

				public Jump jump = new Jump ();

				public _Fly fly = new _Fly ();

				public class Action {
					public int[] standard;
					public int[] up;
				}

				public Action action = new Action ();
			}

			public Front front = new Front ();

			public class Middle {
				public int[] run;
				public int jump;
				public int fly;

				public class Idle {
					public int standard;
					public int close;
				}

				public Idle idle = new Idle ();

				public class Walk {
					public int[] back;
					public int[] front;
				}

				public Walk walk = new Walk ();
			}

			public Middle middle = new Middle ();

			public class Back {
				public int[] run;
				public int jump;
				public _Idle idle = new _Idle ();

				public class Greet {
					public int standard;
					public int close;
				}

				public Greet greet = new Greet ();

				public class Walk {
					public int[] back;
					public int[] front;
				}

				public Walk walk = new Walk ();

				public _Fly fly = new _Fly ();
			}

			public Back back = new Back ();
		}

		public Hand_In_Hand hand_In_Hand = new Hand_In_Hand ();

		public class Clapping {
			public int[] standard;
			public int[] close;
		}

		public Clapping clapping = new Clapping ();

		/// <summary>
		/// Slap holds two _Slap objects, each with a ready int and an action array that is null
		/// until assigned.
		/// </summary>
		public class Slap {
			public _Slap _1 = new _Slap ();

			public _Slap _2 = new _Slap ();
		}

		public class _Slap {
			public int ready;
			public int[] action;
		}

		public Slap slap = new Slap ();

		/// <summary>
		/// Each of the three variants is a full __Rock_Paper_Scissors with its own ready array.
		/// </summary>
		public class Rock_Paper_Scissors {
			public __Rock_Paper_Scissors standard = new __Rock_Paper_Scissors ();
			public __Rock_Paper_Scissors pocket = new __Rock_Paper_Scissors ();
			public __Rock_Paper_Scissors kimono = new __Rock_Paper_Scissors ();
		}

		public Rock_Paper_Scissors rock_Paper_Scissors = new Rock_Paper_Scissors ();

		public class Fart {
			public _Fart standard = new _Fart ();
			public _Fart close = new _Fart ();
		}

		public Fart fart = new Fart ();

		public class Give {
			public int ready;
			public int[] action;
		}

		public Give give = new Give ();

		public class Smell_Flower {
			public int standard;
			public int close;
			public int pocket;
		}

		public Smell_Flower smell_Flower = new Smell_Flower ();

		/// <summary>
		/// In Drink.Standard, both ready and action are _Idle objects, so each carries the four
		/// variants plus Droop. Clink shares that ready shape but stores its actions as arrays.
		/// </summary>
		public class Drink {
			public class Standard {
				public _Idle ready = new _Idle ();
				public _Idle action = new _Idle ();
			}

			public Standard standard = new Standard ();

			public class Clink {
				public _Idle ready = new _Idle ();
				
				public class Action {
					public int[] standard;
					public int[] pocket;
					public int[] slim;
					public int[] kimono;

					public class Droop {
						public int[] standard;
						public int[] close;
					}
					public Droop droop = new Droop ();
				}

				public Action action = new Action ();
			}

			public Clink clink = new Clink ();
		}

		public Drink drink = new Drink ();

		public class Sneeze {
			public int ready;
			public int action;

			public class End {
				public int middle;
				public int left;
				public int right;
				public int up;
				public int down;
			}

			public End end = new End ();
		}

		public Sneeze sneeze = new Sneeze ();

		/// <summary>
		/// Together.Kiss uses its own nested _Kiss type, which is distinct from State.Kiss and from
		/// _Special__Kiss, even though it has the same action and end ints as _Special__Kiss.
		/// </summary>
		public class Umberlla {
			public _Idle up = new _Idle ();

			public class Shelter {
				public int standard;
				public int pocket;
				public int kimono;
			}
			public Shelter shelter = new Shelter ();

			public class Together {
				public _Idle standard = new _Idle ();

				public class Down {
					public int standard;
					public int pocket;
					public int kimono;

					public class Droop {
						public int standard;
						public int close;
					}

					public Droop droop = new Droop ();
				}
				public Down down = new Down ();

				public class Kiss {
					public _Kiss standard = new _Kiss ();
					public _Kiss pocket = new _Kiss ();
					public _Kiss close = new _Kiss ();
					public _Kiss kimono = new _Kiss ();
				}
				public class _Kiss {
					public int action;
					public int end;
				}
				public Kiss kiss = new Kiss ();
			}

			public Together together = new Together ();
		}

		public Umberlla umberlla = new Umberlla ();

		/// <summary>
		/// _Blow_Bubble is also used by Sit.Side, Sit.Front and Kneel, so all four have the same
		/// ready and action ints.
		/// </summary>
		public _Blow_Bubble blow_Bubble = new _Blow_Bubble ();

		public class Whistle {
			public _Whistle__Standard standard = new _Whistle__Standard ();
			public _Whistle__Standard close = new _Whistle__Standard ();
		}
		public Whistle whistle = new Whistle ();

		public class Slash {
			public _Slash down = new _Slash ();
			public _Slash up = new _Slash ();
		}

		public Slash slash = new Slash ();

		public _Gun_Shoot gun_Shoot = new _Gun_Shoot ();

		public class Throw {
			public int charge;

			public class Action {
				public int[] standard;
				public int[] up;
			}
			public Action action = new Action ();
		}
		/// <summary>
		/// The leading underscore keeps the name clear of the C# keyword throw. The same applies to
		/// _float in Broom_Fly and to _short and _long in Body_Lower_Sprite.
		/// </summary>
		public Throw _throw = new Throw ();

		/// <summary>
		/// Sit.Side and Sit.Front share _Sit__Standard, __Rock_Paper_Scissors, _Blow_Bubble, _Slash
		/// and _Gun_Shoot. Side also uses _Eat, _Special__Side__Drink and _Special__Side__Sneeze,
		/// whose end has only up and down. Front uses _Special__Kiss plus its own Drink and a
		/// Sneeze whose end has five directions. Back holds one int.
		/// </summary>
		public class Sit {
			public class Side {
				public int[] clapping;
				public int smell_Flower;
				public int umberlla;
				public int whistle;

				public _Sit__Standard standard = new _Sit__Standard ();
				public _Eat eat = new _Eat ();
				public __Rock_Paper_Scissors rock_Paper_Scissors = new __Rock_Paper_Scissors ();
				public _Special__Side__Drink drink = new _Special__Side__Drink ();
				public _Special__Side__Sneeze sneeze = new _Special__Side__Sneeze ();
				public _Blow_Bubble blow_Bubble = new _Blow_Bubble ();
				public _Slash slash = new _Slash ();
				public _Gun_Shoot gun_Shoot = new _Gun_Shoot ();
			}
			public Side side = new Side ();

			public class Front {
				public int[] clapping;
				public int smell_Flower;
				public int umberlla;
				public int whistle;

				public _Sit__Standard standard = new _Sit__Standard ();
				public _Special__Kiss kiss = new _Special__Kiss ();
				public __Rock_Paper_Scissors rock_Paper_Scissors = new __Rock_Paper_Scissors ();

				public class Drink {
					public class Standard {
						public int ready;
						public int action;
					}

					public Standard standard = new Standard ();

					public class Clink {
						public int ready;
						public int action;
					}

					public Clink clink = new Clink ();
				}
				public Drink drink = new Drink ();

				public class Sneeze {
					public int ready;
					public int action;

					public class End {
						public int middle;
						public int left;
						public int right;
						public int up;
						public int down;
					}

					public End end = new End ();
				}
				public Sneeze sneeze = new Sneeze ();

				public _Blow_Bubble blow_Bubble = new _Blow_Bubble ();
				public _Slash slash = new _Slash ();
				public _Gun_Shoot gun_Shoot = new _Gun_Shoot ();
			}
			public Front front = new Front ();

			public class Back {
				public int standard;
			}
			public Back back = new Back ();
		}

		public Sit sit = new Sit ();

		/// <summary>
		/// Kneel.sleep is an array whose name-matched count is __State.Step.kneel_Sleep, which is
		/// 3. Its drink and sneeze use the same Side-style shared types as Sit.Side.
		/// </summary>
		public class Kneel {
			public int standard;
			public int[] sleep;
			public int[] action;
			public int[] clapping;
			public int smell_Flower;
			public int umberlla;
			public int whistle;

			public __Rock_Paper_Scissors rock_Paper_Scissors = new __Rock_Paper_Scissors ();
			public _Special__Side__Drink drink = new _Special__Side__Drink ();
			public _Special__Side__Sneeze sneeze = new _Special__Side__Sneeze ();
			public _Blow_Bubble blow_Bubble = new _Blow_Bubble ();
			public _Slash slash = new _Slash ();
			public _Gun_Shoot gun_Shoot = new _Gun_Shoot ();
		}

		public Kneel kneel = new Kneel ();

		public class Kowtow {
			public int standard;
			public int action;
		}

		public Kowtow kowtow = new Kowtow ();

		public class Sleep {
			public class Side {
				public int standard;
				public int[] action;
			}
			public Side side = new Side ();

			public class Front {
				public int standard;
				public int action;

				public _Special__Kiss kiss = new _Special__Kiss ();
			}
			public Front front = new Front ();
		}

		public Sleep sleep = new Sleep ();

		/// <summary>
		/// Side and front are each a _Defecate, and each owns its own Tissue with up, down and drop
		/// ints.
		/// </summary>
		public class Defecate {
			public _Defecate side = new _Defecate ();
			public _Defecate front = new _Defecate ();
		}

		public class _Defecate {
			public int piss;
			public int action;
			public int end;

			public class Tissue {
				public int up;
				public int down;
				public int drop;
			}
			
			public Tissue tissue = new Tissue ();
		}

		public Defecate defecate = new Defecate ();

		public class Hide {
			public int climb;
			public int ready;
			public int hidden;
		}

		public Hide hide = new Hide ();

		public class Tourist_Train {
			public int standard;
			public int[] action;
		}

		public Tourist_Train tourist_Train = new Tourist_Train ();

		/// <summary>
		/// Piano holds only arrays. Vibraphone, Drum_Kit, Temple_Block and Taiko below each pair a
		/// single idle int with per-hit arrays. All their Step counts are 2.
		/// </summary>
		public class Piano {
			public int[] front;
			public int[] side;
		}

		public Piano piano = new Piano ();

		public class Vibraphone {
			public int idle;
			public int[] right;
			public int[] left;
		}

		public Vibraphone vibraphone = new Vibraphone ();

		public class Drum_Kit {
			public int idle;
			public int[] crash;
			public int[] ride;
			public int[] hi_Hats;
			public int[] snare;
			public int[] floor;
		}

		public Drum_Kit drum_Kit = new Drum_Kit ();

		public class Temple_Block {
			public int idle;
			public int[] hit;
		}

		public Temple_Block temple_Block = new Temple_Block ();

		public class Taiko {
			public int idle;
			public int[] dong;
			public int[] ka;
		}

		public Taiko taiko = new Taiko ();

		/// <summary>
		/// Horse.side and Horse.standard share _Horse__Common, whose gallop array is name-matched
		/// by Step.horse.gallop, which is 8. roar and Jump.down are arrays, and the other values
		/// are single ints.
		/// </summary>
		public class Horse {
			public int[] roar;

			public class Climb {
				public int up;
				public int down;
			}

			public Climb climb = new Climb ();

			public _Horse__Common side = new _Horse__Common ();
			public _Horse__Common standard = new _Horse__Common ();

			public class Jump {
				public int up;
				public int middle;
				public int[] down;
			}

			public Jump jump = new Jump ();
		}

		public Horse horse = new Horse ();

		public class Bicycle {
			public _Bicycle side = new _Bicycle ();
			public _Bicycle standard = new _Bicycle ();
		}

		/// <summary>
		/// normal and lean are arrays, while jump is a single int. Bicycle.side and
		/// Bicycle.standard each hold one of these.
		/// </summary>
		public class _Bicycle {
			public int[] normal;
			public int[] lean;
			public int jump;
		}

		public Bicycle bicycle = new Bicycle ();

		/// <summary>
		/// Motorcycle.Side has a turbo field that Motorcycle.Standard lacks, so code shared between
		/// the two cannot assume turbo exists.
		/// </summary>
		public class Motorcycle {
			public class Side {
				public int idle;
				public int normal;
				public int turbo;
				public int jump;
				public int[] running;
			}

			public Side side = new Side ();

			public class Standard {
				public int idle;
				public int normal;
				public int jump;
				public int[] running;
			}

			public Standard standard = new Standard ();
		}

		public Motorcycle motorcycle = new Motorcycle ();

		/// <summary>
		/// Car.Side has an idle int plus forward and backward _Car groups. Car.standard is a single
		/// _Car with no idle or direction split.
		/// </summary>
		public class Car {
			public class Side {
				public int idle;

				public _Car forward = new _Car ();
				public _Car backward = new _Car ();
			}
			
			public Side side = new Side ();
			public _Car standard = new _Car ();
		}

		public class _Car {
			public int normal;
			public int turbo;
			public int jump;
		}
		
		public Car car = new Car ();
		
		public class Trumpet {
			public int standard;
			public int close;
		}

		public Trumpet trumpet = new Trumpet ();
	}

	/// <summary>
	/// This is a single shared __State, created when the class is initialised, and it holds the
	/// fixed Step counts.
	/// </summary>
	public static __State __state = new __State ();
	public class __State {
		//ステップ
		public class Step {
			/// <summary>
			/// The readonly modifier fixes each int once its Step object is constructed. The fields
			/// step, horse and __state are ordinary fields, so they can still be pointed at other
			/// objects.
			/// </summary>
			public readonly int stun = 2;
			public readonly int slap_Bear = 2;
			public readonly int run = 8;
			public readonly int dash = 4;
			public readonly int walk = 6;
			public readonly int climb = 2;
			public readonly int fly = 3;
			public readonly int action = 2;
			public readonly int clapping = 5;
			public readonly int broom_Sweep = 3;
			public readonly int kneel_Sleep = 3;
			public readonly int swing = 3;
			public readonly int piano = 2;
			public readonly int vibraphone = 2;
			public readonly int drum_Kit = 2;
			public readonly int temple_Block = 2;
			public readonly int taiko = 2;

			/// <summary>
			/// This Horse is nested in Step and is a different type from State.Horse. It holds only
			/// the gallop, roar and jump counts.
			/// </summary>
			public class Horse {
				public readonly int gallop = 8;
				public readonly int roar = 4;
				public readonly int jump = 2;
			}

			public Horse horse = new Horse ();
			public readonly int bicycle = 4;
			public readonly int motorcycle = 4;
		}
		
		public Step step = new Step ();
	}

	public class _Fly {
		public int standard;
		public int pocket;
	}

	public class _Eat {
		public int ready;
		public int[] action;
	}

	public class _Air_Kiss {
		public int ready;
		public int action;
		public int combo;
	}

	/// <summary>
	/// Seven instances of this type live in the State tree: three in State.rock_Paper_Scissors, and
	/// one each in Squat, Sit.Side, Sit.Front and Kneel. Every ready array starts null.
	/// </summary>
	public class __Rock_Paper_Scissors {
		public int[] ready;
		public int rock;
		public int paper;
		public int scissors;
	}

	public class _Fart {
		public int ready;
		public int action;
	}

	public class _Blow_Bubble {
		public int ready;
		public int action;
	}

	public class _Whistle__Standard {
		public int ready;
		public int action;
	}

	/// <summary>
	/// _Slash is shared by State.Slash.down and State.Slash.up, and by Sit.Side, Sit.Front and
	/// Kneel.
	/// </summary>
	public class _Slash {
		public int ready;
		public int action;
		public int end;
	}

	/// <summary>
	/// _Gun_Shoot is used by State.gun_Shoot, Sit.Side, Sit.Front and Kneel, all with single ints.
	/// The nested Gun_Shoot classes elsewhere are separate types.
	/// </summary>
	public class _Gun_Shoot {
		public int shoot;
		public int end;
	}

	public class _Sit__Standard {
		public int idle;
		public int jump;
		public int[] action;
	}

	/// <summary>
	/// _Special__Kiss is shared by Sit.Front.kiss and Sleep.Front.kiss.
	/// </summary>
	public class _Special__Kiss {
		public int action;
		public int end;
	}

	/// <summary>
	/// Here standard.action is a single int, while clink.action is an array. This type is used by
	/// Sit.Side.drink and Kneel.drink.
	/// </summary>
	public class _Special__Side__Drink {
		public class Standard {
			public int ready;
			public int action;
		}

		public Standard standard = new Standard ();

		public class Clink {
			public int ready;
			public int[] action;
		}

		public Clink clink = new Clink ();
	}

	public class _Special__Side__Sneeze {
		public int ready;
		public int action;

		public class End {
			public int up;
			public int down;
		}

		public End end = new End ();
	}
	
	public class _Horse__Common {
		public int idle;
		public int hold;
		public int[] gallop;
	}

	/// <summary>
	/// A new __Sprite starts enabled, unrotated and at identity scale (1,1), while size and
	/// position start at zero. Name starts as an empty string rather than null, so string
	/// operations on an untouched record do not throw.
	/// </summary>
	public class __Sprite {
		public float angle = 0.0f;
		public bool enable = true;
		public string name = string.Empty;
		public Vector2 size = Vector2.zero;
		public Vector2 position = Vector2.zero;
		public Vector2 scale = Vector2.one;
	}

	/// <summary>
	/// None of these three references is created here, so each is null until assigned.
	/// </summary>
	public class _Object {
		//ゲームオブジェクトの参照
		public GameObject pivot;
		public GameObject obj;
		public UISprite sprite;
	}

	/// <summary>
	/// _Depth, _Head and _Body hold only ints that start at 0. Each has one shared static instance,
	/// declared just below.
	/// </summary>
	public class _Depth {
		public int back;
		public int front;
		public int number;
	}

	public class _Head {
		public int back;
		public int middle;
		public int front;
	}

	public class _Body {
		public int middle;
		public int upper;
	}

	public static _Depth _depth = new _Depth ();
	public static _Head _head = new _Head ();
	public static _Body _body = new _Body ();

	/// <summary>
	/// Each of these is a single shared static object built when the class is initialised, and each
	/// inner Id is built eagerly. Every Id int starts at 0, so an id that was never set cannot be
	/// told apart from one set to 0. Hand differs from the others: it holds Depth instead of Id.
	/// </summary>
	public static Head_Sprite head_Sprite = new Head_Sprite ();
	public static Neck_Sprite neck_Sprite = new Neck_Sprite ();
	public static Body_Pivot body_Pivot = new Body_Pivot ();
	public static Body_Upper_Sprite body_Upper_Sprite = new Body_Upper_Sprite ();
	public static Body_Lower_Sprite body_Lower_Sprite = new Body_Lower_Sprite ();
	public static Body_Back_Sprite body_Back_Sprite = new Body_Back_Sprite ();
	public static Arm_Pivot arm_Pivot = new Arm_Pivot ();
	public static Arm_Sprite arm_Sprite = new Arm_Sprite ();
	public static Hand_Sprite hand_Sprite = new Hand_Sprite ();
	public static Hand hand = new Hand ();
	public static Leg_Pivot leg_Pivot = new Leg_Pivot ();
	public static Leg_Sprite leg_Sprite = new Leg_Sprite ();
	public static Foot_Pivot foot_Pivot = new Foot_Pivot ();
	public static Foot_Sprite foot_Sprite = new Foot_Sprite ();
	public static Plus_Sprite plus_Sprite = new Plus_Sprite ();

	/// <summary>
	/// These two are instance fields, unlike everything else at this level. Each _Image component
	/// therefore carries its own _Air_Kiss and _Fart, which are separate from the objects in state.
	/// </summary>
	public _Air_Kiss _air_Kiss = new _Air_Kiss ();
	public _Fart _fart = new _Fart ();

	/// <summary>
	/// root.angle and pivot.angle are independent fields, and only pivot has a scale, which
	/// defaults to (1,1).
	/// </summary>
	public class Head_Sprites {
		public class Root {
			//回転角度
			public float angle = 0.0f;
		}

		public Root root = new Root ();

		public class Pivot {
			//回転角度
			public float angle = 0.0f;
			//縮尺
			public Vector2 scale = Vector2.one;
		}

		public Pivot pivot = new Pivot ();

		//オフセット
		public Vector2 offset = Vector2.zero;
	}

	public class Head_Sprite {
		public class Id {
			public int standard;
			public int number;
		}
		
		public Id id = new Id ();
	}

	/// <summary>
	/// Neck_Sprites pairs a single pivot angle and offset with its own __Sprite, which gets the
	/// __Sprite defaults.
	/// </summary>
	public class Neck_Sprites {
		public class Pivot {
			//回転角度
			public float angle = 0.0f;
		}

		public Pivot pivot = new Pivot ();

		//オフセット
		public Vector2 offset = Vector2.zero;

		public __Sprite sprite = new __Sprite ();
	}

	public class Neck_Sprite {
		public class Id {
			public int skin;
			public int white;
			public int number;
		}
		
		public Id id = new Id ();
	}

	//ピボット
	public class Body_Pivots {
		/// <summary>
		/// Each of the three body levels is a _Body_Pivot_Body, which carries an angle, a position
		/// and an offset. The head, neck, arm and leg entries below carry a position only.
		/// </summary>
		public class Body {
			public _Body_Pivot_Body upper = new _Body_Pivot_Body ();
			public _Body_Pivot_Body middle = new _Body_Pivot_Body ();
			public _Body_Pivot_Body lower = new _Body_Pivot_Body ();
		}

		public Body body = new Body ();

		public class Head {
			public class Pivot {
				//位置
				public Vector2 position = Vector2.zero;
			}
			
			public Pivot pivot = new Pivot ();
		}
		
		public Head head = new Head ();
		public _Body_Pivot_Other neck = new _Body_Pivot_Other ();

		public class Arm {
			public _Body_Pivot_Other right = new _Body_Pivot_Other ();
			public _Body_Pivot_Other left = new _Body_Pivot_Other ();
		}

		public Arm arm = new Arm ();
		
		public class Leg {
			public _Body_Pivot_Other right = new _Body_Pivot_Other ();
			public _Body_Pivot_Other left = new _Body_Pivot_Other ();
		}
		
		public Leg leg = new Leg ();
	}

	public class _Body_Pivot_Body {
		public class Pivot {
			//回転角度
			public float angle = 0.0f;
			//位置
			public Vector2 position = Vector2.zero;
		}
		
		public Pivot pivot = new Pivot ();
		
		//オフセット
		public Vector2 offset = Vector2.zero;
	}
	
	public class _Body_Pivot_Other {
		public class Pivot {
			//位置
			public Vector2 position = Vector2.zero;
		}
		
		public Pivot pivot = new Pivot ();
	}

	public class Body_Pivot {
		public class Id {
			public int standard;
			public int number;
		}
		
		public Id id = new Id ();
	}

	/// <summary>
	/// depth is a plain int starting at 0. The upper and middle __Sprite records are built eagerly
	/// with the __Sprite defaults.
	/// </summary>
	public class Body_Upper_Sprites {
		public int depth;

		public __Sprite upper = new __Sprite ();
		public __Sprite middle = new __Sprite ();
	}
	
	public class Body_Upper_Sprite {
		/// <summary>
		/// Beyond its flat ints, this Id nests Tie, Bowtie, Belt, Kimono and Hide groups, all
		/// created eagerly and all starting at 0.
		/// </summary>
		public class Id {
			public int clavicle;
			public int clavicle_Dark;
			public int full;
			public int waistcoat;
			public int lower;
			public int coat;
			public int collar;
			public int poloneck;
			public int robe;
			public int bikini;
			public int scarf;
			public int neckerchief;
			public int cape;
			public int oxygen_Tank;
			public int skeleton;
			public int number;

			public class Tie {
				public int upper;
				public int lower;
			}

			public Tie tie = new Tie ();

			public class Bowtie {
				public int lower;
			}
			
			public Bowtie bowtie = new Bowtie ();

			public class Belt {
				public int standard;
				public int buckle;
				public int thin;
				public int rope_Side;
			}
			
			public Belt belt = new Belt ();

			public class Kimono {
				public int belt;
				public int bowknot;
			}
			
			public Kimono kimono = new Kimono ();

			public class Hide {
				public int standard;
				public int speckle;
			}
			
			public Hide hide = new Hide ();
		}
		
		public Id id = new Id ();
	}

	public class Body_Lower_Sprites {
		public int depth;

		public __Sprite sprite = new __Sprite ();
	}
	
	public class Body_Lower_Sprite {
		public class Id {
			public int standard;
			public int skirt;
			public int coat;
			public int leaf;
			public int skeleton;
			public int number;

			public class Dress {
				public int _short;
				public int middle;
				public int _long;
			}
			
			public Dress dress = new Dress ();
			
			public class Robe {
				public int _long;
			}
			
			public Robe robe = new Robe ();
			
			public class Gown {
				public int _short;
				public int middle;
			}
			
			public Gown gown = new Gown ();
			
			public class Hide {
				public int standard;
				public int speckle;
			}
			
			public Hide hide = new Hide ();
		}
		
		public Id id = new Id ();
	}

	public class Body_Back_Sprites {
		public int depth;

		public __Sprite sprite = new __Sprite ();
	}
	
	public class Body_Back_Sprite {
		public class Id {
			public int neckerchief;
			public int cape;
			public int oxygen_Tank;
			public int kimono_Bowknot;
			public int number;
		}
		
		public Id id = new Id ();
	}

	public class Arm_Pivots {
		public _Arm_Pivot right = new _Arm_Pivot ();
		public _Arm_Pivot left = new _Arm_Pivot ();
	}

	/// <summary>
	/// Each arm side carries an upper angle and offset, a lower position and angle, and sleeve and
	/// hand positions. Vector2 positions without an initializer default to (0,0), the same as
	/// Vector2.zero.
	/// </summary>
	public class _Arm_Pivot {
		public class Upper {
			public class Pivot {
				//回転角度
				public float angle = 0.0f;
			}

			public Pivot pivot = new Pivot ();

			public Vector2 offset = Vector2.zero;
		}

		public Upper upper = new Upper ();

		public class Lower {
			public class Pivot {
				//位置
				public Vector2 position;
				//回転角度
				public float angle = 0.0f;
			}
			
			public Pivot pivot = new Pivot ();
		}
		
		public Lower lower = new Lower ();

		public class Sleeve {
			public class Pivot {
				//位置
				public Vector2 position;
			}
			
			public Pivot pivot = new Pivot ();
		}
		
		public Sleeve sleeve = new Sleeve ();

		public class Hand {
			public class Pivot {
				//位置
				public Vector2 position;
			}
			
			public Pivot pivot = new Pivot ();
		}

		public Hand hand = new Hand ();
	}

	public class Arm_Pivot {
		public class Id {
			public int standard;
			public int number;
		}

		public Id id = new Id ();
	}

	public class Arm_Sprites {
		public _Arm_Sprite right = new _Arm_Sprite ();
		public _Arm_Sprite left = new _Arm_Sprite ();
	}

	/// <summary>
	/// uppers and lowers are arrays that start null, so their lengths are set by whatever assigns
	/// them. sleeve is a single __Sprite built eagerly.
	/// </summary>
	public class _Arm_Sprite {
		public __Sprite[] uppers;
		public __Sprite[] lowers;
		public __Sprite sleeve = new __Sprite ();
	}

	public class Arm_Sprite {
		public class Id {
			public int standard;
			public int number;
		}

		public Id id = new Id ();
	}

	public class Hand_Sprites {
		public _Hand_Sprite right = new _Hand_Sprite ();
		public _Hand_Sprite left = new _Hand_Sprite ();
	}

	public class _Hand_Sprite {
		/// <summary>
		/// Hand carries its own angle as well as pivot.angle, so the two rotations are stored
		/// separately and setting one leaves the other unchanged. The sprites array starts null.
		/// </summary>
		public class Hand {
			//オフセット
			public Vector2 offset;
			//回転角度
			public float angle;

			public class Pivot {
				//回転角度
				public float angle = 0.0f;
			}

			public Pivot pivot = new Pivot ();

			public __Sprite[] sprites;
		}

		public Hand hand = new Hand ();

		public class Handheld {
			public class Pivot {
				//位置
				public Vector2 position;
			}
			
			public Pivot pivot = new Pivot ();
		}
		
		public Handheld handheld = new Handheld ();

		public class Plus {
			public class Pivot {
				//位置
				public Vector2 position;
			}
			
			public Pivot pivot = new Pivot ();
		}
		
		public Plus plus = new Plus ();
	}

	public class Hand_Sprite {
		public class Id {
			public int standard;
			public int cover;
			public int kimono;
			public int number;
		}
		
		public Id id = new Id ();
	}

	/// <summary>
	/// Hand.Depth holds four ints that start at 0, and a single shared instance is reached through
	/// _Image.hand.depth.
	/// </summary>
	public class Hand {
		public class Depth {
			//背面
			public int back;
			public int middle;
			public int front;
			public int number;
		}

		public Depth depth = new Depth ();
	}

	/// <summary>
	/// The outer pivot position is one value shared by both legs, while right and left each carry
	/// their own upper, lower and foot pivots.
	/// </summary>
	public class Leg_Pivots {
		public class Pivot {
			//位置
			public Vector2 position;
		}

		public Pivot pivot = new Pivot ();

		//右脚
		public _Leg_Pivot right = new _Leg_Pivot ();
		//左脚
		public _Leg_Pivot left = new _Leg_Pivot ();
	}

	/// <summary>
	/// upper and lower each pair a sprite_Offset with a pivot angle, and lower and foot pivots also
	/// carry a position. Every unset value starts at zero.
	/// </summary>
	public class _Leg_Pivot {
		public class Upper {
			public Vector2 sprite_Offset;
			
			public class Pivot {
				//回転角度
				public float angle = 0.0f;
			}
			
			public Pivot pivot = new Pivot ();
		}
		
		public Upper upper = new Upper ();

		public class Lower {
			public Vector2 sprite_Offset;
			
			public class Pivot {
				//位置
				public Vector2 position;
				//回転角度
				public float angle = 0.0f;
			}
			
			public Pivot pivot = new Pivot ();
		}
		
		public Lower lower = new Lower ();
		
		public class Foot {
			public class Pivot {
				//位置
				public Vector2 position;
				//回転角度
				public float angle = 0.0f;
			}
			
			public Pivot pivot = new Pivot ();
		}
		
		public Foot foot = new Foot ();
	}
	
	public class Leg_Pivot {
		public class Id {
			public int standard;
			public int number;
		}
		
		public Id id = new Id ();
	}

	public class Leg_Sprites {
		public _Leg_Sprite right = new _Leg_Sprite ();
		public _Leg_Sprite left = new _Leg_Sprite ();
	}

	public class _Leg_Sprite {
		public __Sprite upper = new __Sprite ();
		public __Sprite lower = new __Sprite ();
	}

	public class Leg_Sprite {
		public class Id {
			public int full;
			public int bell;
			public int lower;
			public int empty;
			public int number;
		}
		
		public Id id = new Id ();
	}
	
	public class Foot_Pivots {
		//右足
		public _Foot_Pivot right = new _Foot_Pivot ();
		//左足
		public _Foot_Pivot left = new _Foot_Pivot ();
	}
	
	public class _Foot_Pivot {
		//下部
		public __Foot_Pivot lower = new __Foot_Pivot ();
		//上部
		public __Foot_Pivot upper = new __Foot_Pivot ();
	}
	
	/// <summary>
	/// __Foot_Pivot holds only an angle. Foot_Pivots therefore stores four rotations in total:
	/// lower and upper for each of the two feet.
	/// </summary>
	public class __Foot_Pivot {
		public class Pivot {
			//回転角度
			public float angle = 0.0f;
		}
		
		public Pivot pivot = new Pivot ();
	}
	
	public class Foot_Pivot {
		public class Id {
			public int standard;
			public int number;
		}
		
		public Id id = new Id ();
	}
	
	public class Foot_Sprites {
		//右足
		public _Foot_Sprite right = new _Foot_Sprite ();
		//左足
		public _Foot_Sprite left = new _Foot_Sprite ();
	}

	public class _Foot_Sprite {
		//下部
		public __Sprite lower = new __Sprite ();
		//上部
		public __Sprite upper = new __Sprite ();
	}
	
	public class Foot_Sprite {
		public class Id {
			public int shoes;
			public int boots;
			public int large;
			public int fly;
			public int number;
		}
		
		public Id id = new Id ();
	}

	public class Plus_Sprites {
		/// <summary>
		/// Body combines a pivot angle and position, a __Sprite and a tint. The hand side holds
		/// separate right and left records, each with its own depth.
		/// </summary>
		public class Body {
			public class Pivot {
				//回転角度
				public float angle = 0.0f;
				//位置
				public Vector2 position = Vector2.zero;
			}
			
			public Pivot pivot = new Pivot ();
			public __Sprite sprite = new __Sprite ();
			/// <summary>
			/// _color is initialised to white because the default Color struct would be (0,0,0,0),
			/// which is fully transparent black.
			/// </summary>
			public Color _color = Color.white;
		}
		
		public Body body = new Body ();

		public class Hand {
			public _Plus_Hand_Sprite right = new _Plus_Hand_Sprite ();
			public _Plus_Hand_Sprite left = new _Plus_Hand_Sprite ();
		}
		
		public Hand hand = new Hand ();
	}
	
	/// <summary>
	/// Each plus hand has an int depth starting at 0, one pivot angle, an eagerly built __Sprite
	/// and a white _color, set for the same reason as Body._color.
	/// </summary>
	public class _Plus_Hand_Sprite {
		//深さ
		public int depth;

		public class Pivot {
			public float angle = 0.0f;
		}

		public Pivot pivot = new Pivot ();

		public __Sprite sprite = new __Sprite ();

		public Color _color = Color.white;
	}
	
	public class Plus_Sprite {
		public class Id {
			public int standard;
			public int number;
		}
		
		public Id id = new Id ();
	}
}
