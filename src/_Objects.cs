/*
 * Acts as a static registry of object data that any script can read: integer category indices,
 * integer ids for each object variant, range pairs per category, flags per object entry, and lists
 * of ids grouped by behaviour. Every integer starts at zero and every nested holder is created
 * eagerly, so paths such as id._object.ball.red can be read without null checks, though they give
 * zero until assigned. The two arrays stay null until assigned. The outer State and Interact hold
 * lists of ids, while Objects declares its own same-named nested classes that hold one bool per
 * behaviour.
 */
using System.Collections.Generic;
using UnityEngine;

public class _Objects : MonoBehaviour 
{
	/// <summary>
	/// Created once when the class is first used and shared by all callers; the class has no
	/// instance members, so adding it as a component adds no data per object.
	/// </summary>
	public static Type type = new Type();
	public static Id id = new Id();
	public static State state = new State();
	public static Interact interact = new Interact();
	public static Position_Pivot_Type position_Pivot_Type = new Position_Pivot_Type();

	/// <summary>
	/// A mutable static that starts at 30; any change is seen by every reader.
	/// </summary>
	public static int sprite_Depth_Number = 30;

	/// <summary>
	/// A start and end pair with no checks, so nothing keeps start at or below end; both are zero
	/// until set.
	/// </summary>
	public class Types
	{
		public int start;
		public int end;
	}
	/// <summary>
	/// Null until assigned; indexing it before then throws.
	/// </summary>
	public static Types[] types;

	/// <summary>
	/// All four category indices default to zero, so they compare equal until assigned.
	/// </summary>
	public class Type
	{
		public int _object;
		public int vehicle;
		public int animal;
		public int other;
	}
	
	/// <summary>
	/// Inside Objects, the names State and Interact resolve to the nested classes declared here,
	/// not to _Objects.State or _Objects.Interact, so the two sets of types are distinct and can't
	/// be assigned to each other.
	/// </summary>
	public class Objects
    {
		public bool data;
		public bool eraser;
		/// <summary>
		/// A plain int, not a Position_Pivot_Type; the static position_Pivot_Type has bottom and
		/// middle both at zero, so a comparison against them can't tell the two apart until they
		/// are set.
		/// </summary>
		public int position_Pivot_Type;
		/// <summary>
		/// Each Objects instance creates its own State and Interact, so flags set on one entry
		/// never change another.
		/// </summary>
		public State state = new State();
		public Interact interact = new Interact();

		public class State
        {
			public bool pick;

			/// <summary>
			/// Stand and squat sit beside the pick flag, but nothing ties them to it, so either can
			/// be set while pick is false.
			/// </summary>
			public _Pick _pick = new _Pick();

            public class _Pick
            {
				public bool stand;
				public bool squat;
            }

			public Ride ride = new Ride();

            public class Ride
            {
				public bool up;
				public bool jump;
            }

			/// <summary>
			/// Slash and Shoot both name fields hit and destory, but they are separate classes, so
			/// each is an independent flag.
			/// </summary>
			public Slash slash = new Slash();

			public class Slash
            {
				public bool hit;
				public bool destory;
				public bool bounce;
            }

			public Shoot shoot = new Shoot();

			public class Shoot
            {
				public bool hit;
				public bool destory;
				public bool counteract;
            }
        }

		public class Interact
        {
			public bool action;
        }
    }
	
	/// <summary>
	/// Null until assigned, and a new array of this class type holds null elements until each entry
	/// is created.
	/// </summary>
	public static Objects[] objects;

	/// <summary>
	/// Every id defaults to zero, so two unassigned variants share the id zero.
	/// </summary>
	public class Id
    {
		/// <summary>
		/// Because every nested holder is created eagerly, id chains of any depth never reach a
		/// null.
		/// </summary>
		public _Object _object = new _Object();

		public class _Object
        {
			public int soccer;
			public int basketball;

			public Ball ball = new Ball();

            public class Ball
            {
				public int red;
				public int orange_A;
				public int orange_B;
				public int yellow;
				public int green_A;
				public int green_B;
				public int blue;
				public int purple;
				public int pink;
				public int brown_B;
				public int black;
				public int white;
            }

			public Gacha_Ball gacha_Ball = new Gacha_Ball();

			public class Gacha_Ball
            {
				public int red;
				public int orange_A;
				public int orange_B;
				public int yellow;
				public int green_A;
				public int green_B;
				public int greenblue;
				public int blue_A;
				public int blue_B;
				public int purple;
				public int pink;
				public int brown_B;
				public int grey;
				public int black;
            }

			public Square square = new Square();

			public class Square
            {
				public int red;
				public int orange_A;
				public int orange_B;
				public int yellow;
				public int green_A;
				public int green_B;
				public int blue;
				public int purple;
				public int pink;
				public int brown_B;
				public int black;
				public int white;
			}

			public Bicycle bicycle = new Bicycle();

			public class Bicycle
            {
				public int red;
				public int orange_B;
				public int blue_B;
				public int yellow;
				public int green_Light;
				public int blue_Light;
				public int purple_B;
				public int pink_A;
				public int white;
				public int golden;
				public int black;
			}

			public Motorcycle motorcycle = new Motorcycle();

			public class Motorcycle
            {
				public int red;
				public int orange_A;
				public int yellow;
				public int green_B;
				public int blue_B;
				public int purple_B;
				public int pink_A;
				public int white;
				public int black;
			}

			public Car car = new Car();

			public class Car
            {
				public int red;
				public int blue_B;
				public int green_B;
				public int pink_A;
			}

		}

		public Animal animal = new Animal();

		public class Animal
        {
			public int chickren;
			public int duckling;

			public Hen hen = new Hen();

            public class Hen
            {
				public int white;
				public int brown;
            }

			public Duck duck = new Duck();

            public class Duck
            {
				public int white;
				public int mallard;
            }

			public Horse horse = new Horse();

			public class Horse
            {
				/// <summary>
				/// Each long name is a separate int field and must be referred to exactly as
				/// spelled.
				/// </summary>
				public int brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2;
				public int brown_B_2__Brown_A_5__Brown_B_1__Brown_B_2__Brown_B_2__Brown_B_2;
				public int brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_3__Brown_B_3;
				public int orange_A_3__Brown_A_5__Orange_A_1__Orange_A_3__Orange_A_3__Orange_A_3;
				public int grey_70__Grey_95__Grey_40__Grey_70__Grey_70__Grey_70;
				public int brown_A_2__Brown_A_5__White__Brown_A_2__Brown_A_3__Brown_A_3;
				public int brown_A_2__Brown_A_5__White__Brown_A_2__White__White;
				public int brown_B_2__Brown_A_5__White__Brown_B_2__Brown_B_1__Brown_B_2;
				public int brown_B_2__Brown_A_5__White__Brown_B_2__White__White;
				public int brown_B_3__Brown_A_5__Brown_B_1__Brown_B_3__Brown_B_1__Grey_30;
				public int brown_B_3__Orange_A_3__Skin__Brown_B_3__Brown_B_1__Brown_A_3;
				public int orange_A_3__Brown_A_5__White__Orange_A_3__White__White;
				public int orange_A_3__Yellow_1__Orange_A_2__Orange_A_3__Orange_A_3__Brown_A_3;
				public int grey_70__Grey_95__White__Grey_70__White__White;
				public int brown_A_2__Brown_A_5__White__White__White__White;
				public int brown_B_2__Brown_A_5__White__White__White__White;
				public int brown_B_3__Brown_A_5__White__White__White__White;
				public int orange_A_3__Brown_A_5__White__White__White__White;
				public int grey_70__Grey_95__White__White__White__White;
				public int white__White__White__White__White__White;
            }

			public Sparrow sparrow = new Sparrow();

			public class Sparrow
            {
				public int brown;
				public int red;
				public int orange_A;
				public int orange_B;
				public int green;
				public int greenblue;
				public int blue;
				public int purple;
				public int pink;
				public int grey;
				public int black;
			}

			public Fish fish = new Fish();

            public class Fish
            {
				/// <summary>
				/// Both sizes share the _Fish shape but are separate instances, so setting
				/// small.red leaves middle.red at zero.
				/// </summary>
				public _Fish small = new _Fish();
				public _Fish middle = new _Fish();
            }

            public class _Fish
            {
				public int red;
				public int orange;
				public int yellow;
				public int green_A;
				public int green_B;
				public int greenblue;
				public int blue_A;
				public int blue_B;
				public int purple;
				public int pink;
				public int brown_B;
				public int white;
				public int grey;
				public int black;
            }

			public Turtle turtle = new Turtle();

            public class Turtle
            {
				/// <summary>
				/// Each colour group is its own class, so green_A.brown_B__Brown_B and
				/// brown_A.brown_B__Brown_B are different ints.
				/// </summary>
				public Green_A green_A = new Green_A();

                public class Green_A
                {
					public int brown_B__Brown_B;
					public int brown_A__Brown_A;
					public int green_B__Brown_B;
                }

				public Brown_A brown_A = new Brown_A();

                public class Brown_A
                {
					public int brown_B__Brown_B;
					public int brown_A__Brown_A;
					public int green_B__Brown_B;
                }

				public Skin skin = new Skin();

                public class Skin
                {
					public int green_B__Brown_B;
					public int red__Brown_B;
					public int orange__Brown_B;
					public int yellow__Brown_B;
					public int blue__Brown_B;
					public int purple__Brown_B;
					public int pink__Brown_B;
                }

				public Grey grey = new Grey();

                public class Grey
                {
					public int grey__Grey;
                }
            }

			public Crab crab = new Crab();

			public class Crab
            {
				public int orange_A;
				public int red;
				public int orange_B;
				public int yellow;
				public int green_A;
				public int green_B;
				public int greenblue;
				public int blue;
				public int purple;
				public int pink;
				public int brown_A;
				public int brown_B;
				public int white;
				public int black;
			}
		}

		public Other other = new Other();

		public class Other
        {
			public Laser laser = new Laser();

			public class Laser
            {
				public int red;
				public int yellow;
				public int green;
				public int blue;
				public int purple;
				public int pink;
				public int white;
			}
        }

		/// <summary>
		/// A lone int on Id with no link to the nested fields; like them, it starts at zero.
		/// </summary>
		public int number;

	}

	/// <summary>
	/// Groups ids by behaviour in lists that start empty; List keeps insertion order and allows
	/// duplicates, so nothing here stops one id from appearing twice.
	/// </summary>
	public class State
    {
		public List<int> pick = new List<int>();

		public Ride ride = new Ride();

		public class Ride
        {
			public List<int> up = new List<int>();
			public List<int> jump = new List<int>();
        }

		public Slash slash = new Slash();

		public class Slash
        {
			public List<int> hit = new List<int>();
			public List<int> destory = new List<int>();
			public List<int> bounce = new List<int>();
        }

		public Shoot shoot = new Shoot();

		public class Shoot
        {
			public List<int> hit = new List<int>();
			public List<int> destory = new List<int>();
			public List<int> counteract = new List<int>();
        }
    }

	/// <summary>
	/// Follows the same pattern as State: one list that starts empty, with no duplicate check.
	/// </summary>
	public class Interact
    {
		public List<int> action = new List<int>();
    }

	/// <summary>
	/// Both fields start at zero, so bottom equals middle until one of them is assigned.
	/// </summary>
	public class Position_Pivot_Type
    {
		public int bottom;
		public int middle;
    }
}
