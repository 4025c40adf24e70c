/*
 * Holds the static tile tables and the nested data classes that describe one tile definition, its
 * collider flags, its slot categories and a nested catalogue of tile ids. The arrays altas, tiles
 * and slot_Types have no initializer, so they are null until assigned. The two Term_ methods read
 * slot_Types to test whether an id falls in a slot type's range. The static singletons such as
 * collider, slot_Type and id are built when the type initializes, and their int members stay 0
 * until set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public partial class _Tile : MonoBehaviour {
	public static UIAtlas[]		altas;
	public static Tiles[]		tiles;
	/// <summary>
	/// Term_Slot_Type_Menu and Term_Slot_Type_All index this array directly, so it must be assigned
	/// and must hold an entry at the requested index before either is called.
	/// </summary>
	public static Slot_Types[]	slot_Types;

	/// <summary>
	/// Reads slot_Types[Slot_Type] and passes slot.start as the lower bound and slot.end as the
	/// upper bound to MyExtension.Inside_Equal, returning its answer unchanged. Slot_Type is used
	/// as a raw index, so a value outside 0..slot_Types.Length-1 throws IndexOutOfRangeException.
	/// </summary>
	public static bool Term_Slot_Type_Menu(int Id, int Slot_Type) {
		if (MyExtension.Inside_Equal(Id, slot_Types[Slot_Type].slot.start, slot_Types[Slot_Type].slot.end)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same lower bound as Term_Slot_Type_Menu (slot.start), but the upper bound is the entry's all
	/// field instead of slot.end, so the two checks differ only in where the range ends.
	/// </summary>
	public static bool Term_Slot_Type_All(int Id, int Slot_Type) {
		if (MyExtension.Inside_Equal(Id, slot_Types[Slot_Type].slot.start, slot_Types[Slot_Type].all)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Inside _Tile the name Collider means the nested class declared below, not
	/// UnityEngine.Collider, because a nested type hides a type brought in by a using directive.
	/// </summary>
	public static Collider		collider	= new Collider();
	public static Slot_Type		slot_Type	= new Slot_Type();
	public static Id			id			= new Id();
	public static Altas_Type	altas_Type	= new Altas_Type();

	/// <summary>
	/// Declared static readonly rather than const, so other assemblies read the field at run time
	/// instead of copying the literal at compile time.
	/// </summary>
	public static readonly string	data_Key	= "Tile_";

	public static Type			type		= new Type();
	public static Depth			depth		= new Depth();
	public static Interact		interact	= new Interact();
	public static Toggle		toggle		= new Toggle();
	public static Light			light		= new Light();
	public static Sprite_Type	sprite_Type	= new Sprite_Type();
	public static _Break		_break		= new _Break();
	public static Debris		debris		= new Debris();

	/// <summary>
	/// Static and writable, so every reader shares one value: 16 unless something reassigns it.
	/// </summary>
	public static int			pixel_Size	= 16;


	/// <summary>
	/// One tile definition as held in the tiles array. Nested objects are built with the instance,
	/// so their fields can be written at once. The arrays interacts and colliders, and
	/// _break.types, have no initializer and stay null until assigned.
	/// </summary>
	public class Tiles {
		public string	data_Name	= string.Empty;
		public int		price;
		public int		altas;
		/// <summary>
		/// unlock starts true, while every other bool in this class starts false.
		/// </summary>
		public bool		unlock		= true;

		public Expand	expand		= new Expand();

		public class Expand {
			public bool	enable;
			public int	end;
			public int	icon;
		}


		public int			type;
		public int			depth;

		public bool[]		interacts;
		public bool[]		colliders;
		public bool			action_Interact;

		public Toggle		toggle		= new Toggle();
		public int			light_Level;

		public string		sprite_Name	= string.Empty;

		public Slot			slot		= new Slot();

		public class Slot {
			public bool						hide;
			public float					scale;
			public Position					position			= new Position();

			public class Position {
				public float					x;
				public float					y;
			}
		}

		/// <summary>
		/// Within Tiles, the unqualified name Toggle means this nested class. The static toggle
		/// field at _Tile level is typed by _Tile's own Toggle, which is a different type.
		/// </summary>
		public class Toggle {
			public bool		save;
			public bool		editor;

			public int		send_Type;

			public State	state	= new State();
			public Action	action	= new Action();
			public Hit		hit		= new Hit();
			public Receive	receive	= new Receive();

			/// <summary>
			/// Nothing here keeps init within max; that relation depends on whoever fills the
			/// values.
			/// </summary>
			public class State {
				public int		init;
				public int		max;
			}

			public class Action {
				public bool		start;
				public bool		end;
			}

			public class Hit {
				public bool		slash;
			}

			public class Receive {
				public bool		_switch;
				public bool		on;
				public bool		off;
				public bool		add;
				public bool		subtract;
			}
		}


		public Size			size		= new Size();

		/// <summary>
		/// Width and height default to 1, so a tile whose size is never set counts as one cell by
		/// one cell. The Sprite.Size ints below default to 0 instead.
		/// </summary>
		public class Size {
			public int		width		= 1;
			public int		height		= 1;
		}

		public Sprite		sprite		= new Sprite();

		/// <summary>
		/// Within Tiles, this class hides UnityEngine.Sprite. Its Position, Size and Scale are
		/// separate classes from Slot.Position and Tiles.Size despite sharing their names. color is
		/// a struct, so it holds a value even if never assigned.
		/// </summary>
		public class Sprite {
			public int		angle;
			public Color	color;
			public int		type;

			public Position	position	= new Position();
			public Size		size		= new Size();
			public Scale	scale		= new Scale();

			public class Position {
				public float	x;
				public float	y;
			}

			public class Size {
				public int		width;
				public int		height;
			}

			public class Scale {
				public float	x;
				public float	y;
			}
		}

		public _Break		_break		= new _Break();

		public class _Break {
			public bool		is_Break;
			public bool[]	types;
		}

		public Debris		debris		= new Debris();

		/// <summary>
		/// colors starts as an empty list rather than null, so it can be looped over or added to at
		/// once. quantity is a separate int and is not tied to colors.Count.
		/// </summary>
		public class Debris {
			public int		quantity;
			public List<Color>
							colors		= new List<Color>();
		}
	}

	/// <summary>
	/// A tree of int flags for borders, slopes and slides. Each of slide._1 and slide._2 branches
	/// into inside/outside, then bottom/top, then left/right before reaching a Collider__Slide.
	/// That gives 2 × 2 × 2 = 8 leaves per variant and 16 under slide.
	/// </summary>
	public class Collider {
		public int			number;


		public Border		border	= new Border();

		public class Border {
			public Collider__Border	top		= new Collider__Border();
			public Collider__Border	bottom	= new Collider__Border();
			public Collider__Border	left	= new Collider__Border();
			public Collider__Border	right	= new Collider__Border();
		}


		public Slope		slope	= new Slope();

		public class Slope {
			public Collider__Slope	left	= new Collider__Slope();
			public Collider__Slope	right	= new Collider__Slope();
		}


		public Slide		slide	= new Slide();

		public class Slide {
			public Collider__Slide___	_1		= new Collider__Slide___();
			public Collider__Slide___	_2		= new Collider__Slide___();
		}
	}

	public class Collider__Border {
		public int	enable;
		public int	through;
		public int	chain;
	}

	/// <summary>
	/// Matches the border leaf except that smooth takes the place of chain.
	/// </summary>
	public class Collider__Slope {
		public int	enable;
		public int	through;
		public int	smooth;
	}

	/// <summary>
	/// The Collider__Slide chain is named by trailing underscores. Each extra underscore wraps the
	/// class before it in one more pair of branches: first left/right, then bottom/top, then
	/// inside/outside.
	/// </summary>
	public class Collider__Slide {
		public int	enable;
		public int	through;
	}

	public class Collider__Slide_ {
		public Collider__Slide	left	= new Collider__Slide();
		public Collider__Slide	right	= new Collider__Slide();
	}

	public class Collider__Slide__ {
		public Collider__Slide_	bottom	= new Collider__Slide_();
		public Collider__Slide_	top		= new Collider__Slide_();
	}

	public class Collider__Slide___ {
		public Collider__Slide__	inside		= new Collider__Slide__();
		public Collider__Slide__	outside		= new Collider__Slide__();
	}

	/// <summary>
	/// One int per category, with nested groups for categories that have sub-kinds. All values
	/// start at 0, so a category that was never assigned cannot be told apart from one set to 0.
	/// </summary>
	public class Slot_Type {
		public int	village;
		public int	park;
		public int	street;
		public int	vehicle;
		public int	school;
		public int	restaurant;
		public int	food;
		public int	drink;
		public int	office;
		public int	workshop;
		public int	factory;
		public int	stage;
		public int	candy_Land;
		public int	fantasy;
		public int	digital;
		public int	other;
		public int	tourist_Train;
		public int	special;
		public int	block;


		public Nature			nature			= new Nature();

		public class Nature {
			public int	element;
			public int	_object;
			public int	animal;
		}


		public Home				home			= new Home();

		public class Home {
			public int		frame;
			public int		wallpaper;
			public int		door;
			public int		window;
			public int		curtain;
			public int		_object;
			public int		kitchen;
			public int		toilet;
			public int		entrance;
			public int		garden;
			public int		other;


			public Furniture	furniture	= new Furniture();

			public class Furniture {
				public int a;
				public int b;
			}
		}


		public Shop				shop			= new Shop();

		public class Shop {
			public int	toy;
			public int	table_Game;
		}


		public Japanese			japanese		= new Japanese();

		public class Japanese {
			public int	frame;
			public int	_object;
		}


		public _Color			_color			= new _Color();

		public class _Color {
			public int	square;
			public int	polygon;
		}


		public Text				text			= new Text();

		public class Text {
			public int	number;
			public int	english;
			public int	japanese;
			public int	_string;
		}

		public int				number;
	}

	/// <summary>
	/// The range record read by the Term_ methods. slot.start is the shared lower bound, slot.end
	/// closes the menu range, and all closes the full range. slot.id starts empty, and nothing in
	/// this class links its contents to start or end.
	/// </summary>
	public class Slot_Types {
		public int				icon;
		public int				all;


		public Slot				slot			= new Slot();

		public class Slot {
			public int		start;
			public int		end;
			public List<int>	id = new List<int>();
		}

		public int				number;
	}

	public partial class Id {
		/// <summary>
		/// The catalogue of tile ids, grouped by category. Each category field shown here is built
		/// inline, so a path such as id.nature.element.lava can be read without null checks.
		/// </summary>
		public int	empty;
		public int	number;


		public Nature			nature			= new Nature();

		public Village			village			= new Village();
		public Home				home			= new Home();
		public Park				park			= new Park();
		public Street			street			= new Street();
		public Vehicle			vehicle			= new Vehicle();
		public School			school			= new School();
		public Restaurant		restaurant		= new Restaurant();
		public Food				food			= new Food();
		public Drink			drink			= new Drink();
		public Shop				shop			= new Shop();
		public Office			office			= new Office();
		public Workshop			workshop		= new Workshop();
		public Factory			factory			= new Factory();
		public Stage			stage			= new Stage();
		public Japanese			japanese		= new Japanese();
		public Candy_Land		candy_Land		= new Candy_Land();
		public Fantasy			fantasy			= new Fantasy();
		public Digital			digital			= new Digital();
		public Other			other			= new Other();
		public Tourist_Train	tourist_Train	= new Tourist_Train();
		public Special			special			= new Special();
		public Block			block			= new Block();
		public m_Color			color			= new m_Color();
		public Text				text			= new Text();

		public partial class Nature {
			public Element		element			= new Element();

			public class Element {
				public int	lava;
				public int	cloud;


				/// <summary>
				/// Land holds ids for six ground kinds (grass light and dark, stone, desert, snow,
				/// volcano) in four shapes. Plane gives one int per kind. Slope_ gives a Left_Right
				/// for stair and one for slope. Slide_ gives eight Left_Right values per kind.
				/// Direction_ gives left, right and bottom ints.
				/// </summary>
				public Land	land		= new Land();

				public class Land {
					public Plane		plane		= new Plane();

					public class Plane {
						public int		stone;
						public int		desert;
						public int		snow;
						public int		volcano;


						public Grass	grass		= new Grass();

						public class Grass {
							public int	light;
							public int	dark;
						}
					}


					public Slope		slope		= new Slope();

					public class Slope {
						public Grass	grass		= new Grass();

						public class Grass {
							public Slope_	light		= new Slope_();
							public Slope_	dark		= new Slope_();
						}

						public Slope_	stone		= new Slope_();
						public Slope_	desert		= new Slope_();
						public Slope_	snow		= new Slope_();
						public Slope_	volcano		= new Slope_();
					}

					public class Slope_ {
						public Left_Right	stair		= new Left_Right();
						public Left_Right	slope		= new Left_Right();
					}


					public Slide		slide		= new Slide();

					public class Slide {
						public Grass	grass		= new Grass();

						public class Grass {
							public Slide_	light		= new Slide_();
							public Slide_	dark		= new Slide_();
						}

						public Slide_	stone		= new Slide_();
						public Slide_	desert		= new Slide_();
						public Slide_	snow		= new Slide_();
						public Slide_	volcano		= new Slide_();
					}

					/// <summary>
					/// Uses the same branch names and order as _Tile.Collider.slide: _1/_2, then
					/// inside/outside, then bottom/top, with a Left_Right at the last level.
					/// </summary>
					public class Slide_ {
						public Slide__	_1 = new Slide__();
						public Slide__	_2 = new Slide__();
					}

					public class Slide__ {
						public Slide___	inside	= new Slide___();
						public Slide___	outside	= new Slide___();
					}

					public class Slide___ {
						public Left_Right bottom	= new Left_Right();
						public Left_Right top		= new Left_Right();
					}


					public Direction	direction	= new Direction();

					public class Direction {
						public Grass	grass		= new Grass();

						public class Grass {
							public Direction_	light		= new Direction_();
							public Direction_	dark		= new Direction_();
						}

						public Direction_		stone		= new Direction_();
						public Direction_		desert		= new Direction_();
						public Direction_		snow		= new Direction_();
						public Direction_		volcano		= new Direction_();
					}

					public class Direction_ {
						public int	left;
						public int	right;
						public int	bottom;
					}
				}


				public Tree_		tree		= new Tree_();

				public class Tree_ {
					public int	green_B;
					public int	green_A;
					public int	greenblue;
					public int	red;
					public int	orange_A;
					public int	orange_B;
					public int	blue_B;
					public int	purple_B;
					public int	pink_B;
					public int	white;
					public int	black;
				}


				public Wood			wood		= new Wood();

				/// <summary>
				/// A.Single and A.Double declare Brown_B, Brown_A and Grey classes of the same
				/// shape, but they are distinct types and cannot be assigned to each other. Grey
				/// carries only a platform id, while both browns carry solid and platform.
				/// </summary>
				public class Wood {
					public A		a		= new A();

					public class A {
						public Single	single	= new Single();

						public class Single {
							public Brown_B	brown_B	= new Brown_B();
							public Brown_A	brown_A	= new Brown_A();
							public Grey		grey	= new Grey();

							public class Brown_B {
								public int	solid;
								public int	platform;
							}

							public class Brown_A {
								public int	solid;
								public int	platform;
							}

							public class Grey {
								public int platform;
							}
						}


						public Double	_double	= new Double();

						public class Double {
							public Brown_B	brown_B	= new Brown_B();
							public Brown_A	brown_A	= new Brown_A();
							public Grey		grey	= new Grey();

							public class Brown_B {
								public int	solid;
								public int	platform;
							}

							public class Brown_A {
								public int	solid;
								public int	platform;
							}

							public class Grey {
								public int platform;
							}
						}
					}

					public B		b		= new B();

					public class B {
						public int	brown_B;
						public int	brown_A;
					}
				}

				/// <summary>
				/// grass reuses the Tree_ class, so grass ids come in the same eleven colors as
				/// trees.
				/// </summary>
				public Tree_		grass		= new Tree_();


				public Water		water		= new Water();

				public class Water {
					public int	blue_A;
					public int	greenblue;
				}


				public Fire			fire		= new Fire();

				/// <summary>
				/// Five colors, each with the three Fire_ sizes, give fifteen fire ids.
				/// </summary>
				public class Fire {
					public Fire_	orange	= new Fire_();
					public Fire_	red		= new Fire_();
					public Fire_	green	= new Fire_();
					public Fire_	blue	= new Fire_();
					public Fire_	purple	= new Fire_();
				}

				public class Fire_ {
					public int	small;
					public int	middle;
					public int	large;
				}
			}


			public Object	_object		= new Object();

			public class Object {
				public int	vine;

				public Flower	flower	= new Flower();

				public class Flower {
					public Flower_	single	= new Flower_();
					public Flower_	step_2	= new Flower_();
					public Flower_	step_1	= new Flower_();
					public Flower_	_double	= new Flower_();
				}

				/// <summary>
				/// Flower_ holds five colors and Rose_ holds four. Flowers_ bundles single, step_2,
				/// step_1 and a rose but has no _double, unlike Flower. Within this class it is
				/// used only under Hide.Feces.
				/// </summary>
				public class Flower_ {
					public int	yellow;
					public int	white;
					public int	red;
					public int	green;
					public int	blue;
				}

				public class Rose_ {
					public int	red;
					public int	pink;
					public int	yellow;
					public int	white;
				}

				public class Flowers_ {
					public Flower_	single	= new Flower_();
					public Flower_	step_2	= new Flower_();
					public Flower_	step_1	= new Flower_();
					public Rose_	rose	= new Rose_();
				}

				public Rose_	rose	= new Rose_();


				public Feces	feces	= new Feces();

				/// <summary>
				/// Feces has three color ints at the top level. Only brown_B has a nested flower
				/// branch, and that branch holds just a yellow single.
				/// </summary>
				public class Feces {
					public int	brown_B;
					public int	pink_B;
					public int	green_A;


					public _Brown_B		_brown_B	= new _Brown_B();

					public class _Brown_B {
						public Flower	flower	= new Flower();

						public class Flower {
							public Single	single	= new Single();

							public class Single {
								public int	yellow;
							}
						}
					}
				}


				public Mushroom	mushroom	= new Mushroom();

				public class Mushroom {
					public Normal	normal		= new Normal();

					public class Normal {
						public Mushroom_	brown_B		= new Mushroom_();
						public Mushroom_	brown_A		= new Mushroom_();
					}

					public Light	light		= new Light();

					public class Light {
						public Mushroom_	yellow	= new Mushroom_();
						public Mushroom_	green	= new Mushroom_();
						public Mushroom_	blue	= new Mushroom_();
					}

					public Fleck	fleck		= new Fleck();

					public class Fleck {
						public Mushroom_	red			= new Mushroom_();
						public Mushroom_	orange		= new Mushroom_();
						public Mushroom_	yellow		= new Mushroom_();
						public Mushroom_	green		= new Mushroom_();
						public Mushroom_	greenblue	= new Mushroom_();
						public Mushroom_	blue		= new Mushroom_();
						public Mushroom_	purple		= new Mushroom_();
						public Mushroom_	pink		= new Mushroom_();
						public Mushroom_	white		= new Mushroom_();
						public Mushroom_	black		= new Mushroom_();
					}
				}

				/// <summary>
				/// Every mushroom group shares this class. Normal has 2 colors, Light 3 and Fleck
				/// 10, each with small, middle and _double, for 15 × 3 = 45 ids in all.
				/// </summary>
				public class Mushroom_ {
					public int	small;
					public int	middle;
					public int	_double;
				}


				public Fruit	fruit		= new Fruit();

				public class Fruit {
					public int	red;
					public int	orange_B;
					public int	green_A;
					public int	blue_B;
					public int	purple_B;
					public int	pink;
					public int	brown_B;
				}


				public Sea		sea			= new Sea();

				public class Sea {
					public Seagrass	seagrass	= new Seagrass();

					public class Seagrass {
						public int	green;
					}


					public Coral	coral		= new Coral();

					/// <summary>
					/// Fourteen coral colors, each one int, compared with a single green seagrass
					/// id.
					/// </summary>
					public class Coral {
						public int	pink;
						public int	red;
						public int	orange;
						public int	green_A;
						public int	purple;
						public int	brown_A;
						public int	brown_B;
						public int	black;
						public int	white;
						public int	yellow;
						public int	green_B;
						public int	greenblue;
						public int	blue_A;
						public int	blue_B;
					}
				}


				public Hide		hide		= new Hide();

				/// <summary>
				/// Hide follows Feces by color. brown_B gets its own Flower, whose Single holds
				/// white, red, green and blue; the yellow single stays in Feces._brown_B. brown_B
				/// also has step sizes and a rose. pink_B and green_A each reuse Flowers_.
				/// </summary>
				public class Hide {
					public Feces	feces		= new Feces();

					public class Feces {
						public Brown_B	brown_B		= new Brown_B();

						public class Brown_B {
							public Flower	flower		= new Flower();
							public Rose_	rose		= new Rose_();

							public class Flower {
								public Single	single		= new Single();
								public Flower_	step_2		= new Flower_();
								public Flower_	step_1		= new Flower_();

								public class Single {
									public int	white;
									public int	red;
									public int	green;
									public int	blue;
								}
							}
						}

						public Pink_B	pink_B		= new Pink_B();

						public class Pink_B {
							public Flowers_ flowers		= new Flowers_();
						}

						public Green_A	green_A		= new Green_A();

						public class Green_A {
							public Flowers_ flowers		= new Flowers_();
						}
					}
				}
			}


			public Animal	animal		= new Animal();

			public partial class Animal {
				/// <summary>
				/// chickren and duckling are plain ints, while hen and duck each split into two
				/// variants.
				/// </summary>
				public int	chickren;
				public int	duckling;

				public Hen	hen  		= new Hen();
	
				public class Hen {
					public int	white;
					public int	brown;
				}

				public Duck	duck		= new Duck();

				public class Duck {
					public int	white;
					public int	mallard;
				}

				public Horse	horse	= new Horse();

				public Sparrow	sparrow	= new Sparrow();

				public Fish		fish	= new Fish();

				public Turtle	turtle	= new Turtle();

				public Crab		crab	= new Crab();
			}
		}
	}
}
