/*
 * Holds one character's state data in a component that derives from MyBehaviour. It keeps
 * references to a manager, a character manager, a sprite and four state sub-components, plus
 * several deep trees of plain nested classes whose leaves are public int fields. Field
 * initializers create every nested object in those trees when the component is constructed. So a
 * dotted path such as _id.sit.front.sneeze.end.left can be read or written without null checks,
 * and each leaf reads 0 until other code assigns it. The only behavior is Init, which calls
 * standard.Init and then special.Init; the references and the types array are not set here and
 * must be supplied from outside.
 */
using UnityEngine;

public class Character__State : MyBehaviour
{
	/// <summary>
	/// This reference, like chr and sprite below, is neither assigned nor read anywhere in this
	/// class, so whatever owns this component has to supply it.
	/// </summary>
	public Manager mag;
	public Character__Manager chr;
	public Character__Sprite sprite;

	/// <summary>
	/// Init never calls into common or term; of the four sub-components, only standard and special
	/// are initialized through this class.
	/// </summary>
	public Character__State__Common common;
	/// <summary>
	/// Init dereferences standard and special without a null check, so both must be assigned before
	/// Init runs, or the call throws NullReferenceException.
	/// </summary>
	public Character__State__Standard standard;
	public Character__State__Special special;
	public Character__State__Term term;

	/// <summary>
	/// Groups int slots into a standard branch and a special branch, with loose ints at each level
	/// beside the branch objects. _type.standard (an int) and _type._standard (an object) are
	/// separate members, so setting _type.standard = 3 leaves _type._standard.ground and the rest
	/// of that branch unchanged.
	/// </summary>
	public class _Type
	{
		public class _Standard
		{
			public class _Ground
			{
				/// <summary>
				/// Inside _Ground, the int _static and the object __static differ by only one
				/// underscore but are different members. _type._standard._ground._static and
				/// _type._standard._ground.__static.squat are two independent slots.
				/// </summary>
				public class __Static
				{
					public int squat;
				}

				public int _static;
				public int dynamic;

				/// <summary>
				/// Created eagerly like every branch object here, so __static.squat can be written
				/// straight away without allocating __Static first.
				/// </summary>
				public __Static __static = new __Static ();
			}

			public class _Action
			{
				public int hand;
				public int handheld;
				public int objects;
			}

			public int ground;
			public int interact;
			public int air;
			public int action;

			/// <summary>
			/// Both branch objects are built by their initializers, so a path such as
			/// _type._standard._action.handheld never meets a null intermediate object.
			/// </summary>
			public _Ground _ground = new _Ground ();
			public _Action _action = new _Action ();
		}

		public class _Special
		{
			public class _Tile
			{
				public int sit_Side;
				public int sit_Front;
				public int kneel;
				public int instrument;
			}

			public int tile;
			public int objects;
			public int animal;
			public int horse;
			public int vehicle;
			public int handheld;

			/// <summary>
			/// _special._tile is the only nested object under _Special; the other six slots of
			/// _Special are plain ints held directly on it.
			/// </summary>
			public _Tile _tile = new _Tile ();
		}

		public int standard;
		public int special;
		public int number;

		public _Standard _standard = new _Standard ();
		public _Special _special = new _Special ();
	}

	/// <summary>
	/// A start/end pair of ints. Nothing in this class relates the two values, so any rule between
	/// them (for example, start not exceeding end) depends on the code that fills them.
	/// </summary>
	public class Type
	{
		public int start;
		public int end;
	}
	/// <summary>
	/// Only declared, never allocated here, so types is null until assigned from outside. A new
	/// Character__State.Type[n] array holds n null references until each element is created, so
	/// reading types[i].start needs both the array and that element to exist.
	/// </summary>
	public Character__State.Type[] types;

	/// <summary>
	/// Not to be confused with the Type class above: _type is an eagerly created instance of the
	/// nested _Type grouping, while Type is the element type of the types array.
	/// </summary>
	public _Type _type = new _Type ();

	/// <summary>
	/// The largest tree, whose member classes are instantiated by the field list at the bottom of
	/// _Id, so nested paths are never null. The same names recur at different depths with different
	/// shapes: Sneeze.End here has six slots, while Sit.Side.Sneeze.End and Kneel.Sneeze.End have
	/// three. Code that handles one branch therefore cannot assume the same members exist in
	/// another.
	/// </summary>
	public class _Id
	{
		public class Idle
		{
			public int standard;
			public int shy;
			public int carry;
			public int carry_Shy;
		}

		/// <summary>
		/// standard and carry are separate types with identical members, so _id.stun.standard._1
		/// and _id.stun.carry._1 are distinct slots, and an object of one type cannot be assigned
		/// to the other field.
		/// </summary>
		public class Stun
		{
			public class Standard
			{
				public int _1;
				public int _2;
			}

			public class Carry
			{
				public int _1;
				public int _2;
			}

			public Standard standard = new Standard ();
			public Carry carry = new Carry ();
		}

		/// <summary>
		/// Holds two _Slap_Bear objects, each with two ints, for four slots in all. The first index
		/// picks the object and the second the field, so _id.slap_Bear._1._2 and
		/// _id.slap_Bear._2._1 are different values.
		/// </summary>
		public class Slap_Bear
		{
			public _Slap_Bear _1 = new _Slap_Bear ();
			public _Slap_Bear _2 = new _Slap_Bear ();
		}

		/// <summary>
		/// Declared after Slap_Bear even though Slap_Bear uses it; the order of nested type
		/// declarations does not matter in C#.
		/// </summary>
		public class _Slap_Bear
		{
			public int _1;
			public int _2;
		}

		/// <summary>
		/// handheld and objects differ in shape: handheld has a change slot that objects lacks, so
		/// code that switches between the two cannot read the same set of members.
		/// </summary>
		public class Pick
		{
			public class Handheld
			{
				public int up;
				public int down;
				public int change;
			}

			public class Objects
			{
				public int up;
				public int down;
			}

			public Handheld handheld = new Handheld ();
			public Objects objects = new Objects ();
		}

		/// <summary>
		/// Mixes Squat-only types with the outer shared types _Fart and _Rock_Paper_Scissors. Those
		/// two are declared at Character__State level and are qualified here because they are not
		/// nested inside _Id.
		/// </summary>
		public class Squat
		{
			public class Kneel_Give
			{
				public int ready;
				public int action;
			}

			/// <summary>
			/// Has the same member layout as _Id.Sneeze further down but is a distinct class, so an
			/// _Id.Sneeze object cannot be stored in squat.sneeze, and values must be copied field
			/// by field.
			/// </summary>
			public class Sneeze
			{
				public class End
				{
					public int standard;
					public int middle;
					public int left;
					public int right;
					public int up;
					public int down;
				}

				public int ready;
				public int action;

				public End end = new End ();
			}

			public int standard;
			public int shy;
			public int action;

			/// <summary>
			/// Each use of the shared _Fart type gets its own instance. Setting
			/// _id.squat.fart.ready = 5 leaves _id.fart.ready at 0.
			/// </summary>
			public Character__State._Fart fart = new Character__State._Fart ();
			public Character__State._Rock_Paper_Scissors rock_Paper_Scissors = new Character__State._Rock_Paper_Scissors ();
			public Kneel_Give kneel_Give = new Kneel_Give ();
			public Sneeze sneeze = new Sneeze ();
		}

		public class Look_Up
		{
			public int standard;
			public int shy;
			public int carry;
			public int carry_Shy;
			public int throw_Charge;
		}

		/// <summary>
		/// Run.Blow_Bubble, Jump.Blow_Bubble and the top-level _Id.Blow_Bubble are three unrelated
		/// types; only the top-level one has a ready slot.
		/// </summary>
		public class Run
		{
			public class Blow_Bubble
			{
				public int action;
				public int end;
			}

			public int standard;
			public int carry;
			public int throw_Charge;

			public Blow_Bubble blow_Bubble = new Blow_Bubble ();
		}

		public class Dash
		{
			public class Gun_Shoot
			{
				public int shoot;
				public int end;
			}

			public int standard;
			public int carry;
			public int slash;

			public Gun_Shoot gun_Shoot = new Gun_Shoot ();
		}

		public class Dash_Slide
		{
			public int standard;
			public int carry;
		}

		public class Brake
		{
			public int standard;
			public int carry;
			public int slash;
			public int gun_Shoot;
		}

		/// <summary>
		/// Up and Down are separate types with matching idle/walk/run slots, giving six independent
		/// ints under _id.stair.
		/// </summary>
		public class Stair
		{
			public class Up
			{
				public int idle;
				public int walk;
				public int run;
			}

			public class Down
			{
				public int idle;
				public int walk;
				public int run;
			}

			public Up up = new Up ();
			public Down down = new Down ();
		}

		/// <summary>
		/// Climb defines its own Move, Blow_Bubble, Slash and Gun_Shoot. These shadow the
		/// same-named _Id types inside this class, so Climb.Slash here is not _Id.Slash, which has
		/// down/up branches instead.
		/// </summary>
		public class Climb
		{
			public class Move
			{
				public int standard;
				public int fast;
			}

			public class Blow_Bubble
			{
				public class Idle
				{
					public int action;
					public int end;
				}

				/// <summary>
				/// Within Climb.Blow_Bubble, the name Move resolves to this innermost class
				/// (action/end), not to Climb.Move (standard/fast), because name lookup finds the
				/// nearest enclosing declaration first.
				/// </summary>
				public class Move
				{
					public int action;
					public int end;
				}

				public int ready;

				public Idle idle = new Idle ();
				public Move move = new Move ();
			}

			public class Slash
			{
				public int action;
				public int end;
			}

			public class Gun_Shoot
			{
				public int shoot;
				public int end;
			}

			public int idle;
			public int action;

			public Move move = new Move ();
			public Blow_Bubble blow_Bubble = new Blow_Bubble ();
			public Slash slash = new Slash ();
			public Gun_Shoot gun_Shoot = new Gun_Shoot ();
		}

		public class Jump
		{
			public class Blow_Bubble
			{
				public int action;
				public int end;
			}

			public class Slash
			{
				public int action;
				public int end;
			}

			public class Gun_Shoot
			{
				public int shoot;
				public int end;
			}

			public int standard;
			public int carry;
			public int throw_Charge;
			public int action;

			public Blow_Bubble blow_Bubble = new Blow_Bubble ();
			public Slash slash = new Slash ();
			public Gun_Shoot gun_Shoot = new Gun_Shoot ();
		}

		public class Fly
		{
			public class Slash
			{
				public int action;
				public int end;
			}

			public class Gun_Shoot
			{
				public int shoot;
				public int end;
			}

			public int standard;
			public int carry;
			public int throw_Charge;

			public Slash slash = new Slash ();
			public Gun_Shoot gun_Shoot = new Gun_Shoot ();
		}

		/// <summary>
		/// Four plain slots with no nested objects, so the whole group is just
		/// _id.press_Down.ready, down, spring and end.
		/// </summary>
		public class Press_Down
		{
			public int ready;
			public int down;
			public int spring;
			public int end;
		}

		/// <summary>
		/// move and _float have identical member sets but are separate types and separate
		/// instances, so _id.broom_Fly.move.side and _id.broom_Fly._float.side never share a value.
		/// </summary>
		public class Broom_Fly
		{
			public class Move
			{
				public int standard;
				public int side;
			}

			public class _Float
			{
				public int standard;
				public int side;
			}

			public int start;

			public Move move = new Move ();
			public _Float _float = new _Float ();
		}

		public class Action
		{
			public int standard;
			public int carry;
			public int up;
		}

		public class Eat
		{
			public int ready;
			public int action;
		}

		public class Kiss
		{
			public int ready;
			public int action;
			public int end;
			public int combo;
		}

		public class Air_Kiss
		{
			public int ready;
			public int action;
			public int end;
			public int combo;
		}

		/// <summary>
		/// Hand_In_Hand.Back and Hand_In_Hand.Front.Back are different classes. The outer Back
		/// stores idle, run, jump and fly as Direction objects, while Front.Back stores idle, run
		/// and fly as plain ints and jump as its own Jump type.
		/// </summary>
		public class Hand_In_Hand
		{
			public class Front
			{
				/// <summary>
				/// _Front and Front.Back each have their own Jump class, so
				/// _id.hand_In_Hand.front._front.jump.action and
				/// _id.hand_In_Hand.front.back.jump.action are separate slots of unrelated types.
				/// </summary>
				public class _Front
				{
					public class Stair
					{
						public class Up
						{
							public int idle;
							public int walk;
						}

						public class Down
						{
							public int idle;
							public int walk;
						}

						public Up up = new Up ();
						public Down down = new Down ();
					}

					public class Jump
					{
						public int standard;
						public int action;
					}

					public class Action
					{
						public int standard;
						public int up;
					}

					public int idle;
					public int run;
					public int fly;

					public Stair stair = new Stair ();
					public Jump jump = new Jump ();
					public Action action = new Action ();
				}

				public class Back
				{
					public class Shake
					{
						public int initiative;
						public int passive;
					}

					public class Jump
					{
						public int standard;
						public int action;
					}

					public int idle;
					public int run;
					public int fly;
					public int action;

					public Shake shake = new Shake ();
					public Jump jump = new Jump ();
				}

				public _Front _front = new _Front ();
				public Back back = new Back ();
			}

			public class Middle
			{
				public class Shake
				{
					public int initiative;
					public int passive;
				}

				public class Stair
				{
					public class Up
					{
						public int idle;
						public int walk;
					}

					public class Down
					{
						public int idle;
						public int walk;
					}

					public Up up = new Up ();
					public Down down = new Down ();
				}

				/// <summary>
				/// Direction is declared further down inside Hand_In_Hand, which C# allows. Each
				/// field here is its own instance, so middle.idle.up and middle.run.up are
				/// independent.
				/// </summary>
				public Direction idle = new Direction ();
				public Shake shake = new Shake ();
				public Direction run = new Direction ();
				public Stair stair = new Stair ();
				public Direction jump = new Direction ();
				public Direction fly = new Direction ();
			}

			public class Back
			{
				public class Shake
				{
					public int initiative;
					public int passive;
				}

				public class Stair
				{
					public class Up
					{
						public int idle;
						public int walk;
					}

					public class Down
					{
						public int idle;
						public int walk;
					}

					public Up up = new Up ();
					public Down down = new Down ();
				}

				/// <summary>
				/// A second greet slot: _id.hand_In_Hand.back.greet is distinct from the greet on
				/// Hand_In_Hand itself.
				/// </summary>
				public int greet;

				public Direction idle = new Direction ();
				public Shake shake = new Shake ();
				public Direction run = new Direction ();
				public Stair stair = new Stair ();
				public Direction jump = new Direction ();
				public Direction fly = new Direction ();
			}

			public class Direction
			{
				public int standard;
				public int up;
				public int front;
				public int back;
			}

			public int greet;

			public Front front = new Front ();
			public Middle middle = new Middle ();
			public Back back = new Back ();
			/// <summary>
			/// Yet another separate Direction instance, unrelated to the Direction objects held
			/// under middle and back.
			/// </summary>
			public Direction direction = new Direction ();
		}

		public class Clapping
		{
			public int action;
			public int end;
		}

		/// <summary>
		/// Two _Slap instances with three slots each, six ints in all; _id.slap._1.end and
		/// _id.slap._2.end are different values.
		/// </summary>
		public class Slap
		{
			public _Slap _1 = new _Slap ();
			public _Slap _2 = new _Slap ();
		}

		public class _Slap
		{
			public int ready;
			public int action;
			public int end;
		}

		public class Give
		{
			public int ready;
			public int action;
		}

		public class Drink
		{
			public class Standard
			{
				public int ready;
				public int action;
			}

			public class Clink
			{
				public class Action
				{
					public int standard;
					public int combo;
				}

				public int ready;

				public Action action = new Action ();
			}

			public Standard standard = new Standard ();
			public Clink clink = new Clink ();
		}

		public class Sneeze
		{
			public class End
			{
				public int standard;
				public int middle;
				public int left;
				public int right;
				public int up;
				public int down;
			}

			public int ready;
			public int action;

			public End end = new End ();
		}

		/// <summary>
		/// Close and Open both have an up slot, but as separate objects, so _id.umberlla.close.up
		/// and _id.umberlla.open.up are independent. together.kiss is likewise unrelated to
		/// _id.kiss.
		/// </summary>
		public class Umberlla
		{
			public class Close
			{
				public int up;
				public int open;
			}

			public class Open
			{
				public int up;
				public int close;
				public int shelter;
			}

			public class Together
			{
				public class Kiss
				{
					public int action;
					public int end;
				}

				public int standard;
				public int standard_Shy;
				public int down;
				public int down_Shy;

				public Kiss kiss = new Kiss ();
			}

			public Close close = new Close ();
			public Open open = new Open ();
			public Together together = new Together ();
		}

		public class Broom_Sweep
		{
			public int action;
			public int combo;
			public int idle;
		}

		public class Blow_Bubble
		{
			public int ready;
			public int action;
			public int end;
		}

		public class Whistle
		{
			public int ready;
			public int action;
			public int end;
		}

		/// <summary>
		/// Down and Up each nest their own Action class with identical members, so the two action
		/// objects cannot be swapped between the down and up fields.
		/// </summary>
		public class Slash
		{
			public class Down
			{
				public class Action
				{
					public int standard;
					public int forward;
				}

				public int ready;
				public int end;

				public Action action = new Action ();
			}

			public class Up
			{
				public class Action
				{
					public int standard;
					public int forward;
				}

				public int ready;
				public int end;

				public Action action = new Action ();
			}

			public Down down = new Down ();
			public Up up = new Up ();
		}

		public class Gun_Shoot
		{
			public int shoot;
			public int end;
		}

		public class Throw
		{
			public class Action
			{
				public int standard;
				public int up;
			}

			public int charge;

			public Action action = new Action ();
		}

		/// <summary>
		/// Side and Front look alike but differ in shape. Side has eat while Front has kiss, and
		/// Front's drink.standard.ready is an object with front/side slots while Side's is a plain
		/// int. For example, _id.sit.front.drink.standard.ready.front exists, but the matching Side
		/// path ends at _id.sit.side.drink.standard.ready.
		/// </summary>
		public class Sit
		{
			public class Side
			{
				public class Eat
				{
					public int ready;
					public int action;
				}

				public class Clapping
				{
					public int action;
					public int end;
				}

				public class Drink
				{
					public class Standard
					{
						public int ready;
						public int action;
					}

					public class Clink
					{
						public int ready;
						public int action;
					}

					public Standard standard = new Standard ();
					public Clink clink = new Clink ();
				}

				/// <summary>
				/// This End has only standard, up and down, unlike the six-slot End under
				/// Sit.Front.Sneeze, so left/right/middle slots do not exist on the side branch.
				/// </summary>
				public class Sneeze
				{
					public class End
					{
						public int standard;
						public int up;
						public int down;
					}

					public int ready;
					public int action;

					public End end = new End ();
				}

				public class Blow_Bubble
				{
					public int ready;
					public int action;
					public int end;
				}

				public class Whistle
				{
					public int action;
					public int end;
				}

				public class Slash
				{
					public int ready;
					public int action;
					public int end;
				}

				public class Gun_Shoot
				{
					public int shoot;
					public int end;
				}

				public int standard;
				public int shy;
				public int jump;
				public int action;
				public int smell_Flower;

				public Eat eat = new Eat ();
				public Clapping clapping = new Clapping ();
				/// <summary>
				/// The third of five places that hold a _Rock_Paper_Scissors instance. Each holds
				/// its own copy, so a choice written here is not seen under sit.front or kneel.
				/// </summary>
				public Character__State._Rock_Paper_Scissors rock_Paper_Scissors = new Character__State._Rock_Paper_Scissors ();
				public Drink drink = new Drink ();
				public Sneeze sneeze = new Sneeze ();
				public Blow_Bubble blow_Bubble = new Blow_Bubble ();
				public Whistle whistle = new Whistle ();
				public Slash slash = new Slash ();
				public Gun_Shoot gun_Shoot = new Gun_Shoot ();
			}

			public class Front
			{
				public class Kiss
				{
					public int action;
					public int end;
					public int combo;
				}

				public class Clapping
				{
					public int action;
					public int end;
				}

				/// <summary>
				/// Drink.Standard.ready is a nested Ready object with front and side ints here,
				/// whereas every other Drink.Standard in _Id keeps ready as a single int.
				/// </summary>
				public class Drink
				{
					public class Standard
					{
						public class Ready
						{
							public int front;
							public int side;
						}

						public int action;

						public Ready ready = new Ready ();
					}

					public class Clink
					{
						public int ready;
						public int action;
					}

					public Standard standard = new Standard ();
					public Clink clink = new Clink ();
				}

				public class Sneeze
				{
					public class End
					{
						public int standard;
						public int middle;
						public int left;
						public int right;
						public int up;
						public int down;
					}

					public int ready;
					public int action;

					public End end = new End ();
				}

				public class Blow_Bubble
				{
					public int ready;
					public int action;
					public int end;
				}

				public class Whistle
				{
					public int action;
					public int end;
				}

				public class Slash
				{
					public int ready;
					public int action;
					public int end;
				}

				public class Gun_Shoot
				{
					public int shoot;
					public int end;
				}

				public int standard;
				public int shy;
				public int jump;
				public int action;
				public int smell_Flower;

				public Kiss kiss = new Kiss ();
				public Clapping clapping = new Clapping ();
				public Character__State._Rock_Paper_Scissors rock_Paper_Scissors = new Character__State._Rock_Paper_Scissors ();
				public Drink drink = new Drink ();
				public Sneeze sneeze = new Sneeze ();
				public Blow_Bubble blow_Bubble = new Blow_Bubble ();
				public Whistle whistle = new Whistle ();
				public Slash slash = new Slash ();
				public Gun_Shoot gun_Shoot = new Gun_Shoot ();
			}

			public Side side = new Side ();
			public Front front = new Front ();
		}

		/// <summary>
		/// Follows the Sit.Side layout, but has sleep where Sit.Side has jump, and no kiss group.
		/// </summary>
		public class Kneel
		{
			public class Eat
			{
				public int ready;
				public int action;
			}

			public class Clapping
			{
				public int action;
				public int end;
			}

			public class Drink
			{
				public class Standard
				{
					public int ready;
					public int action;
				}

				public class Clink
				{
					public int ready;
					public int action;
				}

				public Standard standard = new Standard ();
				public Clink clink = new Clink ();
			}

			public class Sneeze
			{
				public class End
				{
					public int standard;
					public int up;
					public int down;
				}

				public int ready;
				public int action;

				public End end = new End ();
			}

			public class Blow_Bubble
			{
				public int ready;
				public int action;
				public int end;
			}

			public class Whistle
			{
				public int action;
				public int end;
			}

			public class Slash
			{
				public int ready;
				public int action;
				public int end;
			}

			public class Gun_Shoot
			{
				public int shoot;
				public int end;
			}

			public int standard;
			public int shy;
			public int sleep;
			public int action;
			public int smell_Flower;

			public Eat eat = new Eat ();
			public Clapping clapping = new Clapping ();
			public Character__State._Rock_Paper_Scissors rock_Paper_Scissors = new Character__State._Rock_Paper_Scissors ();
			public Drink drink = new Drink ();
			public Sneeze sneeze = new Sneeze ();
			public Blow_Bubble blow_Bubble = new Blow_Bubble ();
			public Whistle whistle = new Whistle ();
			public Slash slash = new Slash ();
			public Gun_Shoot gun_Shoot = new Gun_Shoot ();
		}

		public class Kowtow
		{
			public int standard;
			public int action;
		}

		/// <summary>
		/// Sleep.Side and Sleep.Front.Side are different types with the same members, so
		/// _id.sleep.side.shy and _id.sleep.front.side.shy are separate slots.
		/// </summary>
		public class Sleep
		{
			public class Side
			{
				public int standard;
				public int shy;
				public int action;
			}

			public class Front
			{
				public class _Front
				{
					public int standard;
					public int shy;
					public int action;
				}

				public class Side
				{
					public int standard;
					public int shy;
					public int action;
				}

				public class Kiss
				{
					public int action;
					public int end;
					public int combo;
				}

				public int roll;

				public _Front _front = new _Front ();
				public Side side = new Side ();
				public Kiss kiss = new Kiss ();
			}

			public Side side = new Side ();
			public Front front = new Front ();
		}

		/// <summary>
		/// Side and Front repeat an identical layout as separate types, including their own Tissue
		/// classes, so each branch has an independent set of eleven ints.
		/// </summary>
		public class Defecate
		{
			public class Side
			{
				public class Tissue
				{
					public int get;
					public int brush;
					public int up;
					public int down;
					public int drop;
				}

				public int sit;
				public int shy;
				public int piss;
				public int action;
				public int end;

				public Tissue tissue = new Tissue ();
			}

			public class Front
			{
				public class Tissue
				{
					public int get;
					public int brush;
					public int up;
					public int down;
					public int drop;
				}

				public int sit;
				public int shy;
				public int piss;
				public int action;
				public int end;

				public Tissue tissue = new Tissue ();
			}

			public Side side = new Side ();
			public Front front = new Front ();
		}

		public class Hide
		{
			public int climb;
			public int ready;
			public int hidden;
			public int move;
		}

		public class Tourist_Train
		{
			public int standard;
			public int action;
		}

		public class Piano
		{
			public class Front
			{
				public int idle;
				public int _1;
				public int _2;
			}

			public class Side
			{
				public int idle;
				public int _1;
				public int _2;
			}

			public Front front = new Front ();
			public Side side = new Side ();
		}

		public class Vibraphone
		{
			public int idle;
			public int right;
			public int left;
		}

		public class Drum_Kit
		{
			public int idle;
			public int crash;
			public int ride;
			public int hi_Hats;
			public int snare;
			public int floor;
		}

		public class Temple_Block
		{
			public class Hit
			{
				public int _1;
				public int _2;
			}

			public int idle;

			public Hit hit = new Hit ();
		}

		public class Taiko
		{
			public class Dong
			{
				public int _1;
				public int _2;
			}

			public class Ka
			{
				public int _1;
				public int _2;
			}

			public int idle;

			public Dong dong = new Dong ();
			public Ka ka = new Ka ();
		}

		/// <summary>
		/// side, standard and _direction all use the _Direction type but are three separate
		/// instances; for example, _id.horse.side.gallop and _id.horse.standard.gallop do not share
		/// storage. Leg and Roar have matching start/loop/end slots but are distinct types.
		/// </summary>
		public class Horse
		{
			public class Climb
			{
				public int up;
				public int down;
			}

			public class _Direction
			{
				public int idle;
				public int hold;
				public int trot;
				public int gallop;
			}

			public class Leg
			{
				public int start;
				public int loop;
				public int end;
			}

			public class Roar
			{
				public int start;
				public int loop;
				public int end;
			}

			public class Swim
			{
				public int idle;
				public int normal;
				public int fast;
			}

			public class Jump
			{
				public int up;
				public int middle;
				public int down;
			}

			public int look;

			public Climb climb = new Climb ();
			public _Direction side = new _Direction ();
			public _Direction standard = new _Direction ();
			public _Direction _direction = new _Direction ();
			public Leg leg = new Leg ();
			public Roar roar = new Roar ();
			public Swim swim = new Swim ();
			public Jump jump = new Jump ();
		}

		public class Bicycle
		{
			public class Side
			{
				public int idle;
				public int normal;
				public int lean;
				public int brake;
				public int jump;
			}

			public class Standard
			{
				public int idle;
				public int normal;
				public int lean;
				public int brake;
				public int jump;
			}

			public Side side = new Side ();
			public Standard standard = new Standard ();
		}

		/// <summary>
		/// Side and Standard have identical nested layouts as separate types, so each of the two
		/// branches holds its own brake, idle, operate and jump values.
		/// </summary>
		public class Motorcycle
		{
			public class Side
			{
				public class Idle
				{
					public int ground;
					public int air;
				}

				public class Operate
				{
					public int normal;
					public int turbo;
				}

				public class Jump
				{
					public int idle;
					public int normal;
					public int turbo;
				}

				public int brake;

				public Idle idle = new Idle ();
				public Operate operate = new Operate ();
				public Jump jump = new Jump ();
			}

			public class Standard
			{
				public class Idle
				{
					public int ground;
					public int air;
				}

				public class Operate
				{
					public int normal;
					public int turbo;
				}

				public class Jump
				{
					public int idle;
					public int normal;
					public int turbo;
				}

				public int brake;

				public Idle idle = new Idle ();
				public Operate operate = new Operate ();
				public Jump jump = new Jump ();
			}

			public Side side = new Side ();
			public Standard standard = new Standard ();
		}

		/// <summary>
		/// Side splits operate and jump into forward and backward objects, while Standard keeps
		/// them flat. _id.car.side.operate.forward.turbo has no counterpart path under standard,
		/// where the slot is just _id.car.standard.operate.turbo.
		/// </summary>
		public class Car
		{
			public class Side
			{
				public class Idle
				{
					public int ground;
					public int air;
				}

				public class Operate
				{
					public class Forward
					{
						public int normal;
						public int turbo;
					}

					public class Backward
					{
						public int normal;
						public int turbo;
					}

					public Forward forward = new Forward ();
					public Backward backward = new Backward ();
				}

				public class Jump
				{
					public class Forward
					{
						public int normal;
						public int turbo;
					}

					public class Backward
					{
						public int normal;
						public int turbo;
					}

					public int idle;

					public Forward forward = new Forward ();
					public Backward backward = new Backward ();
				}

				public int brake;

				public Idle idle = new Idle ();
				public Operate operate = new Operate ();
				public Jump jump = new Jump ();
			}

			public class Standard
			{
				public class Idle
				{
					public int ground;
					public int air;
				}

				public class Operate
				{
					public int normal;
					public int turbo;
				}

				public class Jump
				{
					public int idle;
					public int normal;
					public int turbo;
				}

				public int brake;

				public Idle idle = new Idle ();
				public Operate operate = new Operate ();
				public Jump jump = new Jump ();
			}

			public Side side = new Side ();
			public Standard standard = new Standard ();
		}

		/// <summary>
		/// blow holds _1, _2 and end, while idle sits directly on Trumpet.
		/// </summary>
		public class Trumpet
		{
			public class Blow
			{
				public int _1;
				public int _2;
				public int end;
			}

			public int idle;

			public Blow blow = new Blow ();
		}

		/// <summary>
		/// Loose int slots directly on _Id, alongside the group objects below.
		/// </summary>
		public int down;
		public int slide;
		public int tumble;
		public int umberlla_Float;
		public int smell_Flower;
		public int watering;
		public int swing;

		/// <summary>
		/// A plain int like the rest; nothing in this class derives it from the other slots, so it
		/// holds only what other code stores in it.
		/// </summary>
		public int number;

		/// <summary>
		/// Every group field below is created by its initializer, so constructing _Id allocates the
		/// whole tree of small objects at once, and no member path needs a null check.
		/// </summary>
		public Idle idle = new Idle ();
		public Stun stun = new Stun ();
		public Slap_Bear slap_Bear = new Slap_Bear ();
		public Pick pick = new Pick ();
		public Squat squat = new Squat ();
		public Look_Up look_Up = new Look_Up ();
		public Run run = new Run ();
		public Dash dash = new Dash ();
		public Dash_Slide dash_Slide = new Dash_Slide ();
		public Brake brake = new Brake ();
		public Stair stair = new Stair ();
		public Climb climb = new Climb ();
		public Jump jump = new Jump ();
		public Fly fly = new Fly ();
		public Press_Down press_Down = new Press_Down ();
		public Broom_Fly broom_Fly = new Broom_Fly ();
		public Action action = new Action ();
		public Eat eat = new Eat ();
		public Kiss kiss = new Kiss ();
		public Air_Kiss air_Kiss = new Air_Kiss ();
		public Hand_In_Hand hand_In_Hand = new Hand_In_Hand ();
		public Clapping clapping = new Clapping ();
		public Slap slap = new Slap ();
		/// <summary>
		/// The same shared type as the rock_Paper_Scissors fields under squat, sit.side, sit.front
		/// and kneel, but a separate instance from each of them.
		/// </summary>
		public Character__State._Rock_Paper_Scissors rock_Paper_Scissors = new Character__State._Rock_Paper_Scissors ();
		public Character__State._Fart fart = new Character__State._Fart ();
		public Give give = new Give ();
		public Drink drink = new Drink ();
		public Sneeze sneeze = new Sneeze ();
		public Umberlla umberlla = new Umberlla ();
		public Broom_Sweep broom_Sweep = new Broom_Sweep ();
		public Blow_Bubble blow_Bubble = new Blow_Bubble ();
		public Whistle whistle = new Whistle ();
		public Slash slash = new Slash ();
		public Gun_Shoot gun_Shoot = new Gun_Shoot ();
		/// <summary>
		/// Reached through _id._throw because throw is a reserved C# keyword and cannot be a bare
		/// identifier.
		/// </summary>
		public Throw _throw = new Throw ();
		public Sit sit = new Sit ();
		public Kneel kneel = new Kneel ();
		public Kowtow kowtow = new Kowtow ();
		public Sleep sleep = new Sleep ();
		public Defecate defecate = new Defecate ();
		public Hide hide = new Hide ();
		public Tourist_Train tourist_Train = new Tourist_Train ();
		public Piano piano = new Piano ();
		public Vibraphone vibraphone = new Vibraphone ();
		public Drum_Kit drum_Kit = new Drum_Kit ();
		public Temple_Block temple_Block = new Temple_Block ();
		public Taiko taiko = new Taiko ();
		public Horse horse = new Horse ();
		public Bicycle bicycle = new Bicycle ();
		public Motorcycle motorcycle = new Motorcycle ();
		public Car car = new Car ();
		public Trumpet trumpet = new Trumpet ();
	}

	public _Id _id = new _Id ();

	/// <summary>
	/// Two small groups, lower and upper, each with a standard slot of its own;
	/// _face_Plus.lower.standard and _face_Plus.upper.standard are independent.
	/// </summary>
	public class _Face_Plus
	{
		public class Lower
		{
			public int standard;
			public int handprint;
		}

		public class Upper
		{
			public int standard;
			public int shy;
		}

		public Lower lower = new Lower ();
		public Upper upper = new Upper ();
	}

	public _Face_Plus _face_Plus = new _Face_Plus ();

	/// <summary>
	/// _Head, _Hair and _Hat share many slot names but are not interchangeable: _Head has
	/// standard_Plump, while _Hair and _Hat have standard_Slide, so code handling all three must
	/// treat each separately.
	/// </summary>
	public class _Head
	{
		public int standard;
		public int standard_Plump;
		public int standard_Down;
		public int standard_Up;
		public int side;
		public int front;
		public int front_Down;
		public int back;
		public int back_Up;
	}

	public _Head _head = new _Head ();

	public class _Mouth
	{
		public int full;
		public int eat;
		public int open_2;
		public int open_3;
	}

	public _Mouth _mouth = new _Mouth ();

	/// <summary>
	/// The int back and the object _back are separate members. _hair.back is one slot, while
	/// _hair._back._depth holds three further slots: back, middle and front.
	/// </summary>
	public class _Hair
	{
		public class _Back
		{
			public class _Depth
			{
				public int back;
				public int middle;
				public int front;
			}

			public _Depth _depth = new _Depth ();
		}

		public int standard;
		public int standard_Up;
		public int standard_Slide;
		public int side;
		public int front;
		public int front_Down;
		public int back;
		public int back_Up;

		public _Back _back = new _Back ();
	}

	public _Hair _hair = new _Hair ();

	public class _Hat
	{
		public int standard;
		public int standard_Down;
		public int standard_Up;
		public int standard_Slide;
		public int side;
		public int front;
		public int front_Down;
		public int back;
		public int back_Up;
	}

	public _Hat _hat = new _Hat ();

	/// <summary>
	/// pivot and depth are independent groups. Depth here has six slots, while _Plus.Depth has only
	/// back and front, so the two Depth types do not line up.
	/// </summary>
	public class _Handheld
	{
		public class Pivot
		{
			public int arm_Left;
			public int arm_Right;
			public int body;
		}

		public class Depth
		{
			public int tile;
			public int back;
			public int middle_Back;
			public int middle_Middle;
			public int middle_Front;
			public int front;
		}

		public Pivot pivot = new Pivot ();
		public Depth depth = new Depth ();
	}

	public _Handheld _handheld = new _Handheld ();

	public class _Plus
	{
		public class Depth
		{
			public int back;
			public int front;
		}

		public Depth depth = new Depth ();
	}

	public _Plus _plus = new _Plus ();

	/// <summary>
	/// Declared once at class level and used in five places in _Id, each with its own instance. The
	/// ready member is an object with _static and animation ints, so the full set per instance is
	/// five slots.
	/// </summary>
	public class _Rock_Paper_Scissors
	{
		public class Ready
		{
			public int _static;
			public int animation;
		}

		public int rock;
		public int paper;
		public int scissors;

		public Ready ready = new Ready ();
	}

	/// <summary>
	/// Shared by _id.fart and _id.squat.fart, each with its own instance, so the two ready/action
	/// pairs are stored separately.
	/// </summary>
	public class _Fart
	{
		public int ready;
		public int action;
	}

	/// <summary>
	/// Has no guard against repeat calls, so each call runs both sub-inits again.
	/// </summary>
	public void Init ()
	{
		// Runs first; if it throws, special.Init below is never reached.
		standard.Init ();
		special.Init ();
	}
}
