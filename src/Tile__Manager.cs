/*
 * Keeps the tile world: a width × height × depth grid of Tile records, plus one combined collider
 * flag array per cell that merges all of that cell's depth layers. Init gives every collider flag
 * field of _collider a consecutive index, and those indices address both the per-layer
 * Tile.colliders arrays and the combined colliders[x, y] arrays, so Init must run before
 * Init__Container, which is then called repeatedly to allocate the grid a slice of columns per
 * call. Placing a tile goes through _Set for existence and origin and Set__Collider for collision
 * flags, which rebuilds each cell with Collider__Combine; Remove__Check__Collider__Border__Chain
 * restores edges of neighbouring chained pieces. The rest answers queries on the grid: origins,
 * bounds, horizon, liquid and solidity tests.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class Tile__Manager : MyBehaviour {
	/// <summary>
	/// Central manager, reached here for camera, graphic, UI, init steps, player, physics,
	/// converter and other sub-managers.
	/// </summary>
	public Manager mag;													//Manager
	/// <summary>
	/// Tile feature sub-managers; Init calls Init on change, paint, record, toggle and explode, and
	/// term is used here for the liquid tests.
	/// </summary>
	public Tile__Standard standard;										//Tile / Standard
	public Tile__Change   change;										//Tile / Change
	public Tile__Paint      paint;										//Tile / Paint
	public Tile__Record     record;										//Tile / Record
	public Tile__Toggle     toggle;										//Tile / Toggle
	public Tile__Explode   explode;										//Tile / Explode
	public Tile__Term           term;									//Tile / Term
	public GameObject root;												//Root
	/// <summary>
	/// Template cloned by Instantiate_ for each display cell; it must carry a Tile__Prefab
	/// component, which Instantiate_ fetches right after cloning.
	/// </summary>
	public GameObject prefab;											//Prefab

	/// <summary>
	/// Display grid of tile objects, sized display_Size.width × display_Size.height by
	/// Init__Display; clss holds the Tile__Prefab component of the same cell.
	/// </summary>
	public GameObject[ , ] objs;										//World / Tile / Display / Objects
	public Tile__Prefab[ , ] clss;										//World / Tile / Display / Prefabs

	/// <summary>
	/// World grid indexed [x, y, depth]; it is null until step 0 of Init__Container, and its Tile
	/// objects exist only once step 1 has covered every column.
	/// </summary>
	public Tile[ , , ] tiles;											//World / Tile / Tiles
	/// <summary>
	/// Combined flags per cell, indexed [x, y][flag], rebuilt by Collider__Combine from all depth
	/// layers of tiles; each array has _collider.number entries.
	/// </summary>
	public bool[ , ] [ ] colliders;										//World / Tile / Colliders



	/// <summary>
	/// width, height and horizon start at zero here and must be assigned before Init__Container
	/// allocates the grid; the nested readonly values are fixed presets and bounds.
	/// </summary>
	public class World_Size {											//World / Tile / World Size
		public int width;												//World / Tile / World Size / Width
		public int height;												//World / Tile / World Size / Height
		/// <summary>
		/// Row boundary for Upper__Horizon (y &gt;= horizon) and Under__Horizon (0 &lt;= y &lt;
		/// horizon).
		/// </summary>
		public int horizon;												//World / Tile / World Size / Horizon

		public class Standard {											//World / Tile / World Size / Standard
			public readonly int width = 400;							//World / Tile / World Size / Standard / Width
			public readonly int height = 200;							//World / Tile / World Size / Standard / Height
		}
		public Standard standard = new Standard();						//World / Tile / World Size / Standard

		public readonly int min = 100;									//World / Tile / World Size / Min

		public class Max {												//World / Tile / World Size / Max
			public int width = 800;										//World / Tile / World Size / Max / Width
			public int height = 400;									//World / Tile / World Size / Max / Height

            public class Low {                                          //World / Tile / World Size / Max / Low
                public readonly int width = 400;                        //World / Tile / World Size / Max / Low / Width
                public readonly int height = 200;                       //World / Tile / World Size / Max / Low / Height
            }
            public Low low = new Low();                                 //World / Tile / World Size / Max / Low

            public class Middle {                                       //World / Tile / World Size / Max / Middle
				public readonly int width = 400;                        //World / Tile / World Size / Max / Middle / Width
				public readonly int height = 200;                       //World / Tile / World Size / Max / Middle / Height
			}
			public Middle middle = new Middle();						//World / Tile / World Size / Max / Middle
		}
		public Max max = new Max();										//World / Tile / World Size / Max

		public readonly float horizon_Height_Rate = 0.5f;				//World / Tile / World Size / Horizon Height Rate
	}
	public World_Size world_Size = new World_Size();					//World / Tile / World Size

	/// <summary>
	/// width and height are the counts of display cells built by Init__Display; standard.width is
	/// the column count before the margin is added.
	/// </summary>
	public class Display_Size {                                         //World / Tile / Display Size
		public int width;                                               //World / Tile / Display Size / Width
		public int height;                                              //World / Tile / Display Size / Height

		public class Standard {                                         //World / Tile / Display Size / Standard
            public int width;                                           //World / Tile / Display Size / Standard / Width
        }
		public Standard standard = new Standard();                      //World / Tile / Display Size / Standard

		public readonly float height_Rate = 0.75f;                      //World / Tile / Display Size / Height Rate
	}
	public Display_Size display_Size = new Display_Size();              //World / Tile / Display Size



	/// <summary>
	/// Counters for setup that is spread over several calls; Init__Container drives container and
	/// advances its step.
	/// </summary>
	public class _Init {												//Init
		public class Container {										//Init / Container
			public int step;											//Init / Container / Step
			public int progress;										//Init / Container / Progress
			/// <summary>
			/// Columns filled per call in step 1 of Init__Container; with width 400 this takes four
			/// calls.
			/// </summary>
			public int per_Frame = 100;									//Init / Container / Per Frame
		}
		public Container container = new Container();					//Init / Container

		public class Instantiate {										//Init / Instantiate
			public int step;											//Init / Instantiate / Step
			public int progress;										//Init / Instantiate / Progress
			public int per_Frame = 10;									//Init / Instantiate / Per Frame
		}
		public Instantiate instantiate = new Instantiate();				//Init / Instantiate
	}
	public _Init _init = new _Init();									//Init



	/// <summary>
	/// One cell on one depth layer. A tile larger than one cell covers several Tile records, all of
	/// which point through origin to the top-left cell, whose id Origin and Origin_Id read for the
	/// whole footprint.
	/// </summary>
	public class Tile {													//World / Tile / Tiles
		public int id;                                                  //World / Tile / Tiles / Id

		public class Toggle {											//World / Tile / Tiles / Toggle
			public int state;											//World / Tile / Tiles / Toggle / State
			public int direction;										//World / Tile / Tiles / Toggle / Direction
		}
		public Toggle toggle = new Toggle();							//World / Tile / Tiles / Toggle

		/// <summary>
		/// Set true by _Set on every covered cell for a non-empty id and false for the empty id;
		/// Clear also resets it.
		/// </summary>
		public bool exist;                                              //World / Tile / Tiles / Exist

		/// <summary>
		/// Coordinates of the footprint's top-left cell; Clear points it back at the cell itself.
		/// </summary>
		public class Origin {											//World / Tile / Tiles / Origin
			public int x;												//World / Tile / Tiles / Origin / X
			public int y;                                               //World / Tile / Tiles / Origin / Y
		}
		public Origin origin = new Origin();                            //World / Tile / Tiles / Origin

		/// <summary>
		/// Length _Tile.interact.number; Set__Interact writes the definition's flags onto every
		/// covered cell.
		/// </summary>
		public bool[] interacts;										//World / Tile / Tiles / Interacts
		public bool _lock;											    //World / Tile / Tiles / Lock

		public bool effect;                                             //World / Tile / Tiles / Effect
		public int shadow_Depth;                                        //World / Tile / Tiles / Shadow Depth

		/// <summary>
		/// This layer's own flags, indexed by the _collider indices and of length _collider.number;
		/// Collider__Combine merges them across layers into the manager's colliders[x, y].
		/// </summary>
		public bool[] colliders;										//World / Tile / Tiles / Colliders
		public int sprite_Depth;                                        //World / Tile / Tiles / Sprite Depth

		public string _string = string.Empty;                           //World / Tile / Tiles / String

		public class State {											//World / Tile / Tiles / State
			public int id;												//World / Tile / Tiles / State / Id
			public int step;											//World / Tile / Tiles / State / Step
			public float timer;											//World / Tile / Tiles / State / Timer
			public int number;											//World / Tile / Tiles / State / Number
			public float speed;											//World / Tile / Tiles / State / Speed
		}
		public State state = new State();								//World / Tile / Tiles / State
	}

	/// <summary>
	/// Holds no flag values, only the index of each flag within a collider array, handed out by
	/// Init__Collider in call order; number ends up as the array length, and empty, solid and
	/// platform are masks over those indices.
	/// </summary>
	public class _Collider {											//Collider
		public class Border {											//Collider / Border
			public _Collider__Border top = new _Collider__Border();		//Collider / Border / Top
			public _Collider__Border bottom = new _Collider__Border();	//Collider / Border / Bottom
			public _Collider__Border left = new _Collider__Border();	//Collider / Border / Left
			public _Collider__Border right = new _Collider__Border();	//Collider / Border / Right
		}
		public Border border = new Border();							//Collider / Border

		public class Slope {											//Collider / Slope
			public _Collider__Slope left = new _Collider__Slope();		//Collider / Slope / Left
			public _Collider__Slope right = new _Collider__Slope();		//Collider / Slope / Right
		}
		public Slope slope = new Slope();								//Collider / Slope

		public class Slide {											//Collider / Slide
			public ___Collider__Slide_1 _1 = new ___Collider__Slide_1();	//Collider / Slide / 1
			public ____Collider__Slide_2 _2 = new ____Collider__Slide_2();	//Collider / Slide / 2
		}
		public Slide slide = new Slide();								//Collider / Slide
		
		public int number;												//Collider / Number
		public bool[] empty;                                            //Collider / Empty
		public bool[] solid;											//Collider / Solid
		public bool[] platform;                                         //Collider / Platform
	}
	public _Collider _collider = new _Collider();						//Collider

	/// <summary>
	/// Index pair in which through is ordered directly after enable; Set__Collider__Slide__1,
	/// Set__Collider__Slide__2 and the slide combine loop reach through as enable + 1.
	/// </summary>
	public class _Collider__Border {									//Collider / Enable + Through
		public int enable;												//Collider / Enable
		public int through;												//Collider / Through
	}

	/// <summary>
	/// enable, through and smooth are ordered consecutively, which
	/// Set__Collider__Slide__2__Inside__Slope relies on when it reaches through as enable + 1 and
	/// smooth as enable + 2.
	/// </summary>
	public class _Collider__Slope {										//Collider / Slope Entry
		public int enable;												//Collider / Slope Entry / Enable
		public int through;												//Collider / Slope Entry / Through
		public int smooth;												//Collider / Slope Entry / Smooth
	}

	public class _Collider__Slide_1 {									//Collider / Slide / 1 / Side
		public _Collider__Border left = new _Collider__Border();		//Collider / Slide / 1 / Side / Left
		public _Collider__Border right = new _Collider__Border();		//Collider / Slide / 1 / Side / Right
	}

	public class __Collider__Slide_1 {									//Collider / Slide / 1 / Edge
		public _Collider__Slide_1 bottom = new _Collider__Slide_1();	//Collider / Slide / 1 / Edge / Bottom
		public _Collider__Slide_1 top = new _Collider__Slide_1();		//Collider / Slide / 1 / Edge / Top
	}

	public class ___Collider__Slide_1 {									//Collider / Slide / 1
		public __Collider__Slide_1 inside = new __Collider__Slide_1();	//Collider / Slide / 1 / Inside
		public __Collider__Slide_1 outside = new __Collider__Slide_1();	//Collider / Slide / 1 / Outside
	}

	/// <summary>
	/// Three index pairs, _1 to _3, each set on a different corner cell of the footprint by the
	/// Set__Collider__Slide__2__* methods.
	/// </summary>
	public class _Collider__Slide_2 {									//Collider / Slide / 2 / Side
		public _Collider__Border _1 = new _Collider__Border();			//Collider / Slide / 2 / Side / 1
		public _Collider__Border _2 = new _Collider__Border();			//Collider / Slide / 2 / Side / 2
		public _Collider__Border _3 = new _Collider__Border();			//Collider / Slide / 2 / Side / 3
	}

	public class __Collider__Slide_2 {									//Collider / Slide / 2 / Edge
		public _Collider__Slide_2 left = new _Collider__Slide_2();		//Collider / Slide / 2 / Edge / Left
		public _Collider__Slide_2 right = new _Collider__Slide_2();		//Collider / Slide / 2 / Edge / Right
	}

	public class ___Collider__Slide_2 {									//Collider / Slide / 2 / Part
		public __Collider__Slide_2 bottom = new __Collider__Slide_2();	//Collider / Slide / 2 / Part / Bottom
		public __Collider__Slide_2 top = new __Collider__Slide_2();		//Collider / Slide / 2 / Part / Top
	}

	public class ____Collider__Slide_2 {								//Collider / Slide / 2
		public ___Collider__Slide_2 inside = new ___Collider__Slide_2();	//Collider / Slide / 2 / Inside
		public ___Collider__Slide_2 outside = new ___Collider__Slide_2();	//Collider / Slide / 2 / Outside
	}

	/// <summary>
	/// State id values, numbered in declaration order by Init__State with _null first; Clear stores
	/// _null in Tile.state.id.
	/// </summary>
	public class __State {												//State
		public class Id {												//State / Id
			public int _null;											//State / Id / Null
			public int closestool;										//State / Id / Closestool
			public int swing;											//State / Id / Swing

			public class Drum_Kit {										//State / Id / Drum Kit
				public int hi_Hats;										//State / Id / Drum Kit / Hi-Hats
				public int crash;										//State / Id / Drum Kit / Crash
				public int snare;										//State / Id / Drum Kit / Snare
				public int floor;										//State / Id / Drum Kit / Floor
				public int ride;										//State / Id / Drum Kit / Ride
			}
			public Drum_Kit drum_Kit = new Drum_Kit();                  //State / Id / Drum Kit
		}
		public Id id = new Id();										//State / Id
	}
	public __State __state = new __State();								//State



	/// <summary>
	/// Init__Display reads mag's camera and graphic settings, so those must be ready first.
	/// Init__Collider must precede Init__Collider_, which sizes the mask arrays by
	/// _collider.number, and the whole method must run before Init__Container, which sizes every
	/// flag array the same way.
	/// </summary>
	public void Init() {
		Init__Display();
		change.Init();
		paint.Init();
		record.Init();
		toggle.Init();
		explode.Init();
		Init__World_Size__Max();
		Init__State();
		Init__Collider();
		Init__Collider_();
	}



	private void Init__World_Size__Max() {
	}

	private bool Term__Init__World_Size__Max__Low() {
		return false;
	}

	private bool Term__Init__World_Size__Max__Middle() {
		return false;
	}

	private void Init__State() {
		// Order is handed a shared counter starting at -1 together with each field in turn, so the
		// ids follow the sequence of these calls; inserting a call shifts every later id.
		int i = -1;

		Order(ref i, ref __state.id._null);
		Order(ref i, ref __state.id.closestool);
		Order(ref i, ref __state.id.swing);
		Order(ref i, ref __state.id.drum_Kit.hi_Hats);
		Order(ref i, ref __state.id.drum_Kit.crash);
		Order(ref i, ref __state.id.drum_Kit.snare);
		Order(ref i, ref __state.id.drum_Kit.floor);
		Order(ref i, ref __state.id.drum_Kit.ride);
	}

	private void Init__Collider() {
		// Every index below follows from the call order, and other methods depend on it: through
		// sits at enable + 1, slope smooth at enable + 2, and Collider__Combine__Slide walks slide
		// pairs in steps of two from slide._1.inside.bottom.left.enable to
		// slide._2.outside.top.right._3.enable. Keep pairs adjacent and slide 1 before slide 2.
		int i = -1;

		Order(ref i, ref _collider.border.top.enable);
		Order(ref i, ref _collider.border.top.through);
		Order(ref i, ref _collider.border.bottom.enable);
		Order(ref i, ref _collider.border.bottom.through);
		Order(ref i, ref _collider.border.left.enable);
		Order(ref i, ref _collider.border.left.through);
		Order(ref i, ref _collider.border.right.enable);
		Order(ref i, ref _collider.border.right.through);

		Order(ref i, ref _collider.slope.left.enable);
		Order(ref i, ref _collider.slope.left.through);
		Order(ref i, ref _collider.slope.left.smooth);
		Order(ref i, ref _collider.slope.right.enable);
		Order(ref i, ref _collider.slope.right.through);
		Order(ref i, ref _collider.slope.right.smooth);

		// Slide 1 takes 16 flags, inside before outside; Term__Collider__Slide__Inside__1 tests
		// the span from the first of these to the last.
		Order(ref i, ref _collider.slide._1.inside.bottom.left.enable);
		Order(ref i, ref _collider.slide._1.inside.bottom.left.through);
		Order(ref i, ref _collider.slide._1.inside.bottom.right.enable);
		Order(ref i, ref _collider.slide._1.inside.bottom.right.through);
		Order(ref i, ref _collider.slide._1.inside.top.left.enable);
		Order(ref i, ref _collider.slide._1.inside.top.left.through);
		Order(ref i, ref _collider.slide._1.inside.top.right.enable);
		Order(ref i, ref _collider.slide._1.inside.top.right.through);

		Order(ref i, ref _collider.slide._1.outside.bottom.left.enable);
		Order(ref i, ref _collider.slide._1.outside.bottom.left.through);
		Order(ref i, ref _collider.slide._1.outside.bottom.right.enable);
		Order(ref i, ref _collider.slide._1.outside.bottom.right.through);
		Order(ref i, ref _collider.slide._1.outside.top.left.enable);
		Order(ref i, ref _collider.slide._1.outside.top.left.through);
		Order(ref i, ref _collider.slide._1.outside.top.right.enable);
		Order(ref i, ref _collider.slide._1.outside.top.right.through);

		// Slide 2 takes 48 flags, inside before outside, bottom before top, left before right,
		// then _1 to _3.
		Order(ref i, ref _collider.slide._2.inside.bottom.left._1.enable);
		Order(ref i, ref _collider.slide._2.inside.bottom.left._1.through);
		Order(ref i, ref _collider.slide._2.inside.bottom.left._2.enable);
		Order(ref i, ref _collider.slide._2.inside.bottom.left._2.through);
		Order(ref i, ref _collider.slide._2.inside.bottom.left._3.enable);
		Order(ref i, ref _collider.slide._2.inside.bottom.left._3.through);

		Order(ref i, ref _collider.slide._2.inside.bottom.right._1.enable);
		Order(ref i, ref _collider.slide._2.inside.bottom.right._1.through);
		Order(ref i, ref _collider.slide._2.inside.bottom.right._2.enable);
		Order(ref i, ref _collider.slide._2.inside.bottom.right._2.through);
		Order(ref i, ref _collider.slide._2.inside.bottom.right._3.enable);
		Order(ref i, ref _collider.slide._2.inside.bottom.right._3.through);

		Order(ref i, ref _collider.slide._2.inside.top.left._1.enable);
		Order(ref i, ref _collider.slide._2.inside.top.left._1.through);
		Order(ref i, ref _collider.slide._2.inside.top.left._2.enable);
		Order(ref i, ref _collider.slide._2.inside.top.left._2.through);
		Order(ref i, ref _collider.slide._2.inside.top.left._3.enable);
		Order(ref i, ref _collider.slide._2.inside.top.left._3.through);

		Order(ref i, ref _collider.slide._2.inside.top.right._1.enable);
		Order(ref i, ref _collider.slide._2.inside.top.right._1.through);
		Order(ref i, ref _collider.slide._2.inside.top.right._2.enable);
		Order(ref i, ref _collider.slide._2.inside.top.right._2.through);
		Order(ref i, ref _collider.slide._2.inside.top.right._3.enable);
		Order(ref i, ref _collider.slide._2.inside.top.right._3.through);

		Order(ref i, ref _collider.slide._2.outside.bottom.left._1.enable);
		Order(ref i, ref _collider.slide._2.outside.bottom.left._1.through);
		Order(ref i, ref _collider.slide._2.outside.bottom.left._2.enable);
		Order(ref i, ref _collider.slide._2.outside.bottom.left._2.through);
		Order(ref i, ref _collider.slide._2.outside.bottom.left._3.enable);
		Order(ref i, ref _collider.slide._2.outside.bottom.left._3.through);

		Order(ref i, ref _collider.slide._2.outside.bottom.right._1.enable);
		Order(ref i, ref _collider.slide._2.outside.bottom.right._1.through);
		Order(ref i, ref _collider.slide._2.outside.bottom.right._2.enable);
		Order(ref i, ref _collider.slide._2.outside.bottom.right._2.through);
		Order(ref i, ref _collider.slide._2.outside.bottom.right._3.enable);
		Order(ref i, ref _collider.slide._2.outside.bottom.right._3.through);

		Order(ref i, ref _collider.slide._2.outside.top.left._1.enable);
		Order(ref i, ref _collider.slide._2.outside.top.left._1.through);
		Order(ref i, ref _collider.slide._2.outside.top.left._2.enable);
		Order(ref i, ref _collider.slide._2.outside.top.left._2.through);
		Order(ref i, ref _collider.slide._2.outside.top.left._3.enable);
		Order(ref i, ref _collider.slide._2.outside.top.left._3.through);

		Order(ref i, ref _collider.slide._2.outside.top.right._1.enable);
		Order(ref i, ref _collider.slide._2.outside.top.right._1.through);
		Order(ref i, ref _collider.slide._2.outside.top.right._2.enable);
		Order(ref i, ref _collider.slide._2.outside.top.right._2.through);
		Order(ref i, ref _collider.slide._2.outside.top.right._3.enable);
		Order(ref i, ref _collider.slide._2.outside.top.right._3.through);

		// number is ordered after the 78 flag fields above, so it serves as the array length in
		// Init__Collider_ and Init__Container and every flag index lies below it.
		Order(ref i, ref _collider.number);
	}

	private void Init__Collider_() {
		// Masks over flag indices: all false first, then solid marks the four border enables and
		// platform marks the top border's enable and through.
		_collider.empty = new bool[_collider.number];
		_collider.solid = new bool[_collider.number];
		_collider.platform = new bool[_collider.number];

		Falses(ref _collider.empty);
		Falses(ref _collider.solid);
		Falses(ref _collider.platform);

		True(ref _collider.solid[_collider.border.top.enable]);
		True(ref _collider.solid[_collider.border.bottom.enable]);
		True(ref _collider.solid[_collider.border.left.enable]);
		True(ref _collider.solid[_collider.border.right.enable]);

		True(ref _collider.platform[_collider.border.top.enable]);
		True(ref _collider.platform[_collider.border.top.through]);
	}

	public void Init__Display() {
		// Columns seen at the standard screen width: the standard pixel width divided by the tile
		// pixel size, scaled by the camera size factor and rounded up.
		Set(ref display_Size.standard.width, Mathf.CeilToInt(_Screen._width.standard / _Tile.pixel_Size * mag.camera._size._4));
		// offset margin cells on each side plus one centre cell; an offset of 2 gives 5 extra
		// columns and rows.
		int offset = mag.graphic.tile.offset * 2 + 1;
		Set(ref display_Size.width, display_Size.standard.width + offset);
		// Rows follow from the unpadded columns through the screen ratio, truncated by the int
		// cast, then get the same margin.
		Set(ref display_Size.height, (int)(display_Size.standard.width / _Screen.ratio) + offset);
		// Both counts are raised to even numbers; a standard width of 40 plus a margin of 5 gives
		// 45, which becomes 46.
		int width = display_Size.width % 2;
		int height = display_Size.height % 2;
		if (width == 1) {
			display_Size.width++;
		} if (height == 1) {
			display_Size.height++;
		}
		// Each call replaces both arrays with empty ones of the new size.
		objs = new GameObject[display_Size.width, display_Size.height];
		clss = new Tile__Prefab[display_Size.width, display_Size.height];
		// Scene data, which the engine stand-in does not supply: the display grid's origin, its centre cell (where
		// the player is drawn) on the screen's centre.
		PosSet(mag.graphic.root, -(display_Size.width / 2) * _Tile.pixel_Size, -(display_Size.height / 2) * _Tile.pixel_Size);
	}



	/// <summary>
	/// Allocates the world grid in stages, one call at a time: step 0 allocates the outer arrays,
	/// step 1 fills per_Frame columns per call and, once the last column is done, advances
	/// mag.init.step so the caller moves on. Init must have run so _collider.number is known.
	/// </summary>
	public void Init__Container() {
		if (_init.container.step == 0) {
			Language_Text(ref mag.ui.loading.text_Labels, mag.init._text.data_Container, -1);
			// Sizes come from world_Size, so width and height must be set before step 0 runs.
			tiles = new Tile[world_Size.width, world_Size.height, _Tile.depth.number];
			colliders = new bool[world_Size.width, world_Size.height][];
			// progress counts finished columns and is also the next column to fill.
			Zero(ref _init.container.progress);
			_init.container.step++;
		} else if (_init.container.step == 1) {
			// The bound is taken once before the loop, so each call handles per_Frame columns,
			// and the last call stops early through the return below.
			// Example: width 400 and per_Frame 100 takes four calls.
			int end = _init.container.progress + _init.container.per_Frame;
			for (int i = _init.container.progress; i < end; i++) {
				_init.container.progress++;
				for (int j = 0; j < tiles.GetLength(1); j++) {
					// One combined flag array per cell, shared by all depth layers of that cell.
					colliders[i, j] = new bool[_collider.number];

					for (int k = 0; k < tiles.GetLength(2); k++) {
						// Each layer gets its own Tile with fresh interacts and colliders arrays;
						// a new Tile has id 0 and origin (0, 0) until Clear or _Set writes it.
						tiles[i, j, k] = new Tile();
						tiles[i, j, k].interacts = new bool[_Tile.interact.number];
						tiles[i, j, k].colliders = new bool[_collider.number];
					}
				}
				// After the final column a new-game init also rewinds mag.data.step to zero; then
				// the global init step advances and the call returns before any column past the
				// grid is touched.
				if (_init.container.progress >= tiles.GetLength(0)) {
					if (mag.init.step == mag.init._step.data_New) {
						Zero(ref mag.data.step);
					}
					mag.init.step++;
					return;
				}
			}
		}
	}

	/// <summary>
	/// Clones prefab under Parent, moves it and every child object onto the named layer and sets
	/// draw depths relative to Depth_Start. Depthss must have the same jagged shape as Cls.objs and
	/// Cls.sprites, since all three are indexed [i][j] in one loop; Depth_Start 100 with
	/// Depthss[0][1] = 2 gives sprite depth 102.
	/// </summary>
	public void Instantiate_(GameObject Parent, ref GameObject Object, ref Tile__Prefab Cls, string Layer, int Depth_Start, int[ ][ ] Depthss, int Depth_String) {
		ObjInstantiate(ref Object, prefab, Parent, "Tile");
		Object.layer = LayerMask.NameToLayer(Layer);
		Cls = Object.GetComponent<Tile__Prefab>();
		// Init on the component must run before its objs and sprites are read below.
		Cls.Init();
		for (int i = 0; i < Cls.objs.Length; i++) {
			for (int j = 0; j < Cls.objs[i].Length; j++) {
				Cls.objs[i][j].layer = LayerMask.NameToLayer(Layer);
				Sprite_Depth(ref Cls.sprites[i][j], Depth_Start + Depthss[i][j]);
			}
		}
		// The label's depth uses the same base, offset by Depth_String.
		Label_Depth(ref Cls.string_Label, Depth_Start + Depth_String);
	}



	/// <summary>
	/// Resets one layer of one cell to the empty tile: empty id, no flags, null state, origin
	/// pointing at itself so Origin of that cell returns its own coordinates. Only this single cell
	/// changes, even if it belonged to a larger tile. With Is_Collider_Combine false colliders[X,
	/// Y] is left as it was; the rebuild reads the manager's tiles grid whichever grid is passed as
	/// Tiles.
	/// </summary>
	public void Clear(Tile[ , , ] Tiles, int X, int Y, int Depth, bool Is_Collider_Combine = true) {
		Set(ref Tiles[X, Y, Depth].id, _Tile.id.empty);
		Zero(ref Tiles[X, Y, Depth].toggle.state);
		Set(ref Tiles[X, Y, Depth].toggle.direction, middle);
		False(ref Tiles[X, Y, Depth].effect);
		Zero(ref Tiles[X, Y, Depth].shadow_Depth);
		False(ref Tiles[X, Y, Depth].exist);
		Set(ref Tiles[X, Y, Depth].origin.x, X);
		Set(ref Tiles[X, Y, Depth].origin.y, Y);
		Falses(ref Tiles[X, Y, Depth].interacts);
		False(ref Tiles[X, Y, Depth]._lock);
		Falses(ref Tiles[X, Y, Depth].colliders);
		Set(ref Tiles[X, Y, Depth]._string, string.Empty);
		Set(ref Tiles[X, Y, Depth].state.id, __state.id._null);
		Zero(ref Tiles[X, Y, Depth].state.step);
		Zero(ref Tiles[X, Y, Depth].state.timer);
		Zero(ref Tiles[X, Y, Depth].state.number);
		Zero(ref Tiles[X, Y, Depth].state.speed);

		if (Is_Collider_Combine) {
			Collider__Combine(X, Y);
		}
	}



	/// <summary>
	/// Marks the footprint of definition Id with (X, Y) as its top-left origin: columns X to X +
	/// width - 1 through X__Loop, rows Y down to Y - height + 1. Interact flags go to every covered
	/// cell, the toggle start state only to the origin cell. Nothing here writes id or colliders. A
	/// 2×3 tile at (10, 20) covers x 10 and 11, y 20, 19 and 18.
	/// </summary>
	public void _Set(int X, int Y, int Id) {
		int depth = _Tile.tiles[Id].depth;
		Set__Interact(X, Y, depth, Id);
		Set(ref tiles[X, Y, depth].toggle.state, _Tile.tiles[Id].toggle.state.init);
		for (int i = 0; i < _Tile.tiles[Id].size.width; i++) {
			for (int j = 0; j < _Tile.tiles[Id].size.height; j++) {
				// Rows are neither wrapped nor range-checked, so Y - height + 1 must be 0 or more.
				int x = X__Loop(X + i);
				int y = Y - j;
				// The empty id clears exist over the same footprint, so placing it unmarks those
				// cells.
				if (Id == _Tile.id.empty) {
					False(ref tiles[x, y, depth].exist);
				} else {
					True(ref tiles[x, y, depth].exist);
				}
				Set(ref tiles[x, y, depth].origin.x, X);
				Set(ref tiles[x, y, depth].origin.y, Y);
			}
		}
	}

	/// <summary>
	/// Writes the definition's interact flags onto every cell of the footprint at the given layer,
	/// with the same wrapped columns and downward rows as _Set.
	/// </summary>
	public void Set__Interact(int X, int Y, int Depth, int Id) {
		for (int i = 0; i < _Tile.tiles[Id].size.width; i++) {
			for (int j = 0; j < _Tile.tiles[Id].size.height; j++) {
				int x = X__Loop(X + i);
				int y = Y - j;
				Actives(ref tiles[x, y, Depth].interacts, _Tile.tiles[Id].interacts);
			}
		}
	}

	/// <summary>
	/// Writes definition Id's collider flags into every cell of its footprint at the definition's
	/// depth, translating from the definition's _Tile.collider indices to this manager's _collider
	/// indices. Borders go on the outer edges (top row j = 0, bottom row j = height - 1, left
	/// column i = 0, right column i = width - 1), slope and slide-1 flags on every cell, slide-2
	/// flags on chosen corner cells. A 1×1 tile is its own top, bottom, left and right edge.
	/// </summary>
	public void Set__Collider(int X, int Y, int Id) {
		int depth = _Tile.tiles[Id].depth;
		for (int i = 0; i < _Tile.tiles[Id].size.width; i++) {
			for (int j = 0; j < _Tile.tiles[Id].size.height; j++) {
				int x = X__Loop(X + i);
				int y = Y - j;
				
				if (j == 0) {
					// Top and bottom borders get the origin X to compare with neighbours' origin
					// x; left and right get the origin Y.
					Set__Collider__Border__Top(X, x, y, depth, Id, _Tile.tiles[Id].size.height);
				}
				if (j == Last(_Tile.tiles[Id].size.height)) {
					Set__Collider__Border__Bottom(X, x, y, depth, Id, _Tile.tiles[Id].size.height);
				}
				if (i == 0) {
					Set__Collider__Border__Left(Y, x, y, depth, Id, _Tile.tiles[Id].size.width);
				}
				if (i == Last(_Tile.tiles[Id].size.width)) {
					Set__Collider__Border__Right(Y, x, y, depth, Id, _Tile.tiles[Id].size.width);
				}
				
				// Slope flags are copied as they are, true or false, onto every covered cell.
				Set(ref tiles[x, y, depth].colliders[_collider.slope.left.enable], _Tile.tiles[Id].colliders[_Tile.collider.slope.left.enable]);
				Set(ref tiles[x, y, depth].colliders[_collider.slope.left.through], _Tile.tiles[Id].colliders[_Tile.collider.slope.left.through]);
				Set(ref tiles[x, y, depth].colliders[_collider.slope.left.smooth], _Tile.tiles[Id].colliders[_Tile.collider.slope.left.smooth]);
				Set(ref tiles[x, y, depth].colliders[_collider.slope.right.enable], _Tile.tiles[Id].colliders[_Tile.collider.slope.right.enable]);
				Set(ref tiles[x, y, depth].colliders[_collider.slope.right.through], _Tile.tiles[Id].colliders[_Tile.collider.slope.right.through]);
				Set(ref tiles[x, y, depth].colliders[_collider.slope.right.smooth], _Tile.tiles[Id].colliders[_Tile.collider.slope.right.smooth]);

				// Slide-1 pairs: each enable is copied, and through is set only when the copied
				// enable is true.
				Set__Collider__Slide__1(x, y, depth, Id, _collider.slide._1.inside.bottom.left.enable, _Tile.collider.slide._1.inside.bottom.left.enable);
				Set__Collider__Slide__1(x, y, depth, Id, _collider.slide._1.inside.bottom.right.enable, _Tile.collider.slide._1.inside.bottom.right.enable);
				Set__Collider__Slide__1(x, y, depth, Id, _collider.slide._1.inside.top.left.enable, _Tile.collider.slide._1.inside.top.left.enable);
				Set__Collider__Slide__1(x, y, depth, Id, _collider.slide._1.inside.top.right.enable, _Tile.collider.slide._1.inside.top.right.enable);

				Set__Collider__Slide__1(x, y, depth, Id, _collider.slide._1.outside.bottom.left.enable, _Tile.collider.slide._1.outside.bottom.left.enable);
				Set__Collider__Slide__1(x, y, depth, Id, _collider.slide._1.outside.bottom.right.enable, _Tile.collider.slide._1.outside.bottom.right.enable);
				Set__Collider__Slide__1(x, y, depth, Id, _collider.slide._1.outside.top.left.enable, _Tile.collider.slide._1.outside.top.left.enable);
				Set__Collider__Slide__1(x, y, depth, Id, _collider.slide._1.outside.top.right.enable, _Tile.collider.slide._1.outside.top.right.enable);

				// Slide-2 corner handlers get i and j to pick their corner cell; they only add
				// flags, and may also turn on border and slope flags of the same cell.
				Set__Collider__Slide__2__Inside__Bottom__Left(i, j,	x, y, depth, Id);
				Set__Collider__Slide__2__Inside__Bottom__Right(i, j,	x, y, depth, Id);
				Set__Collider__Slide__2__Inside__Top__Left(i, j,	x, y, depth, Id);
				Set__Collider__Slide__2__Inside__Top__Right(i, j,	x, y, depth, Id);

				Set__Collider__Slide__2__Outside__Bottom__Left(i, j,	x, y, depth, Id);
				Set__Collider__Slide__2__Outside__Bottom__Right(i, j,	x, y, depth, Id);
				Set__Collider__Slide__2__Outside__Top__Left(i, j,	x, y, depth, Id);
				Set__Collider__Slide__2__Outside__Top__Right(i, j,		x, y, depth, Id);
				
				// Runs once all flags of this cell are written, so the combined array sees the
				// finished layer.
				Collider__Combine(x, y);
			}
		}
	}
	
	/// <summary>
	/// Turns on the four border enables of one layer cell and leaves the through flags as they are.
	/// </summary>
	private void Set__Collider__Border__Solid(int X, int Y, int Depth) {
		True(ref tiles[X, Y, Depth].colliders[_collider.border.top.enable]);
		True(ref tiles[X, Y, Depth].colliders[_collider.border.bottom.enable]);
		True(ref tiles[X, Y, Depth].colliders[_collider.border.left.enable]);
		True(ref tiles[X, Y, Depth].colliders[_collider.border.right.enable]);
	}

	/// <summary>
	/// Adds the top border on the top row. Without chain it is set whenever enabled. With chain it
	/// is skipped when the cell one row up belongs to the same Id with the same origin x, so a
	/// vertical stack keeps a top edge only on its topmost piece; the world's last row always gets
	/// it. Then an aligned piece of the same Id directly below loses its top border.
	/// </summary>
	private void Set__Collider__Border__Top(int Origin_X, int X, int Y, int Depth, int Id, int Height) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.border.top.enable]) {
			if (_Tile.tiles[Id].colliders[_Tile.collider.border.top.chain] == false) {
				Set__Collider__Border__Top_(X, Y, Depth, Id);
			} else {
				// Tested first so the chain check never reads row Y + 1 beyond the grid.
				if (Y == Last(world_Size.height)) {
					Set__Collider__Border__Top_(X, Y, Depth, Id);
				} else if (Term__Set__Collider__Border__Top__Chain(Origin_X, X, Y, Depth, Id) == false) {
					Set__Collider__Border__Top_(X, Y, Depth, Id);
				}
				// Y is this piece's top row, so Y - Height is the top row of an equal-height piece
				// below; top row 20 and height 3 give row 17.
				int origin_Y = Y - Height;
				if (Inside__World__Y(origin_Y)) {
					_Origin origin = mag.tile.Origin(X, origin_Y, Depth);
					if (origin.id == Id && origin.x == Origin_X) {
						False(ref tiles[X, origin_Y, Depth].colliders[_collider.border.top.enable]);
						False(ref tiles[X, origin_Y, Depth].colliders[_collider.border.top.through]);
						Collider__Combine(X, origin_Y);
					}
				}
			}
		}
	}

	/// <summary>
	/// Sets enable and takes through from the definition.
	/// </summary>
	private void Set__Collider__Border__Top_(int X, int Y, int Depth, int Id) {
		True(ref tiles[X, Y, Depth].colliders[_collider.border.top.enable]);
		Active(ref tiles[X, Y, Depth].colliders[_collider.border.top.through], _Tile.tiles[Id].colliders[_Tile.collider.border.top.through]);
	}

	/// <summary>
	/// True when the cell one row up (Y + 1) resolves through Origin to the same Id and origin x; Y
	/// + 1 must lie inside the world.
	/// </summary>
	private bool Term__Set__Collider__Border__Top__Chain(int Origin_X, int X, int Y, int Depth, int Id) {
		int bottom_Tile_Y = Y + 1;
		_Origin origin = mag.tile.Origin(X, bottom_Tile_Y, Depth);
		if (origin.id == Id && origin.x == Origin_X) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Mirror of the top case on the bottom row: skipped when the cell one row down belongs to the
	/// same aligned Id, always set on row 0, and an aligned piece directly above loses its bottom
	/// border.
	/// </summary>
	private void Set__Collider__Border__Bottom(int Origin_X, int X, int Y, int Depth, int Id, int Height) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.border.bottom.enable]) {
			if (_Tile.tiles[Id].colliders[_Tile.collider.border.bottom.chain] == false) {
				Set__Collider__Border__Bottom_(X, Y, Depth, Id);
			} else {
				// Row 0 has no row below, and this test keeps row -1 from being read.
				if (Y == 0) {
					Set__Collider__Border__Bottom_(X, Y, Depth, Id);
				} else if (Term__Set__Collider__Border__Bottom__Chain(Origin_X, X, Y, Depth, Id) == false) {
					Set__Collider__Border__Bottom_(X, Y, Depth, Id);
				}
				// Y is the bottom row, so Y + Height is the bottom row of an equal-height piece
				// above; bottom row 18 and height 3 give 21, one above the top row 20.
				int origin_Y = Y + Height;
				if (Inside__World__Y(origin_Y)) {
					_Origin origin = mag.tile.Origin(X, origin_Y, Depth);
					if (origin.id == Id && origin.x == Origin_X) {
						False(ref tiles[X, origin_Y, Depth].colliders[_collider.border.bottom.enable]);
						False(ref tiles[X, origin_Y, Depth].colliders[_collider.border.bottom.through]);
						Collider__Combine(X, origin_Y);
					}
				}
			}
		}
	}

	private void Set__Collider__Border__Bottom_(int X, int Y, int Depth, int Id) {
		True(ref tiles[X, Y, Depth].colliders[_collider.border.bottom.enable]);
		Active(ref tiles[X, Y, Depth].colliders[_collider.border.bottom.through], _Tile.tiles[Id].colliders[_Tile.collider.border.bottom.through]);
	}

	/// <summary>
	/// Looks one row down (Y - 1) for the same Id and origin x.
	/// </summary>
	private bool Term__Set__Collider__Border__Bottom__Chain(int Origin_X, int X, int Y, int Depth, int Id) {
		int top_Tile_Y = Y - 1;
		_Origin origin = mag.tile.Origin(X, top_Tile_Y, Depth);
		if (origin.id == Id && origin.x == Origin_X) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Left column version: skipped when the wrapped column X - 1 holds the same Id with the same
	/// origin y, and an aligned piece starting at X + Width loses its left border. Columns pass
	/// through X__Loop, so there is no world-edge case.
	/// </summary>
	private void Set__Collider__Border__Left(int Origin_Y, int X, int Y, int Depth, int Id, int Width) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.border.left.enable]) {
			if (_Tile.tiles[Id].colliders[_Tile.collider.border.left.chain] == false) {
				Set__Collider__Border__Left_(X, Y, Depth, Id);
			} else {
				if (Term__Set__Collider__Border__Left__Chain(Origin_Y, X, Y, Depth, Id) == false) {
					Set__Collider__Border__Left_(X, Y, Depth, Id);
				}
				// X is this piece's left column, so X + Width is the left column of the next piece
				// to the right; column 10 and width 2 give 12.
				int origin_X = X__Loop(X + Width);
				var origin = mag.tile.Origin(origin_X, Y, Depth);
				if (origin.id == Id && origin.y == Origin_Y) {
					False(ref tiles[origin_X, Y, Depth].colliders[_collider.border.left.enable]);
					False(ref tiles[origin_X, Y, Depth].colliders[_collider.border.left.through]);
					Collider__Combine(origin_X, Y);
				}
			}
		}
	}

	private void Set__Collider__Border__Left_(int X, int Y, int Depth, int Id) {
		True(ref tiles[X, Y, Depth].colliders[_collider.border.left.enable]);
		Active(ref tiles[X, Y, Depth].colliders[_collider.border.left.through], _Tile.tiles[Id].colliders[_Tile.collider.border.left.through]);
	}

	/// <summary>
	/// Looks at the wrapped column one to the left (X - 1).
	/// </summary>
	private bool Term__Set__Collider__Border__Left__Chain(int Origin_Y, int X, int Y, int Depth, int Id) {
		int right_Tile_X = X__Loop(X - 1);
		_Origin origin = mag.tile.Origin(right_Tile_X, Y, Depth);
		if (origin.id == Id && origin.y == Origin_Y) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Right column version: skipped when the wrapped column X + 1 holds the same aligned Id, and
	/// the piece whose rightmost column is X - Width loses its right border.
	/// </summary>
	private void Set__Collider__Border__Right(int Origin_Y, int X, int Y, int Depth, int Id, int Width) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.border.right.enable]) {
			if (_Tile.tiles[Id].colliders[_Tile.collider.border.right.chain] == false) {
				Set__Collider__Border__Right_(X, Y, Depth, Id);
			} else {
				if (Term__Set__Collider__Border__Right__Chain(Origin_Y, X, Y, Depth, Id) == false) {
					Set__Collider__Border__Right_(X, Y, Depth, Id);
				}
				// X is the rightmost column, so X - Width is the rightmost column of an
				// equal-width piece on the left; column 11 and width 2 give 9.
				int origin_X = X__Loop(X - Width);
				_Origin origin = mag.tile.Origin(origin_X, Y, Depth);
				if (origin.id == Id && origin.y == Origin_Y) {
					False(ref tiles[origin_X, Y, Depth].colliders[_collider.border.right.enable]);
					False(ref tiles[origin_X, Y, Depth].colliders[_collider.border.right.through]);
					Collider__Combine(origin_X, Y);
				}
			}
		}
	}

	private void Set__Collider__Border__Right_(int X, int Y, int Depth, int Id) {
		True(ref tiles[X, Y, Depth].colliders[_collider.border.right.enable]);
		Active(ref tiles[X, Y, Depth].colliders[_collider.border.right.through], _Tile.tiles[Id].colliders[_Tile.collider.border.right.through]);
	}

	/// <summary>
	/// Looks at the wrapped column one to the right (X + 1).
	/// </summary>
	private bool Term__Set__Collider__Border__Right__Chain(int Origin_Y, int X, int Y, int Depth, int Id) {
		int left_Tile_X = X__Loop(X + 1);
		_Origin origin = mag.tile.Origin(left_Tile_X, Y, Depth);
		if (origin.id == Id && origin.y == Origin_Y) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Copies the enable flag, then the through flag from the next index in both index spaces; when
	/// enable comes out false the through flag keeps its earlier value.
	/// </summary>
	private void Set__Collider__Slide__1(int X, int Y, int Depth, int Id, int Collider_Enable, int Tile_Enable) {
		Set(ref tiles[X, Y, Depth].colliders[Collider_Enable], _Tile.tiles[Id].colliders[Tile_Enable]);
		if (tiles[X, Y, Depth].colliders[Collider_Enable]) {
			Active(ref tiles[X, Y, Depth].colliders[Collider_Enable + 1], _Tile.tiles[Id].colliders[Tile_Enable + 1]);
		}
	}

	/// <summary>
	/// Turns on a slide-2 enable and sets its through flag at Collider_Enable + 1 from the
	/// definition's one through flag, Tile_Through.
	/// </summary>
	private void Set__Collider__Slide__2(int X, int Y, int Depth, int Id, int Collider_Enable, int Tile_Through) {
		True(ref tiles[X, Y, Depth].colliders[Collider_Enable]);
		Active(ref tiles[X, Y, Depth].colliders[Collider_Enable + 1], _Tile.tiles[Id].colliders[Tile_Through]);
	}

	/// <summary>
	/// Also turns on a slope's enable and smooth at Collider_Enable and Collider_Enable + 2;
	/// callers pass a slope enable index and reach this only when the definition is not passable,
	/// so through is set from a false flag.
	/// </summary>
	private void Set__Collider__Slide__2__Inside__Slope(int X, int Y, int Depth, int Id, int Collider_Enable, int Tile_Through) {
		True(ref tiles[X, Y, Depth].colliders[Collider_Enable]);
		True(ref tiles[X, Y, Depth].colliders[Collider_Enable + 2]);
		Active(ref tiles[X, Y, Depth].colliders[Collider_Enable + 1], _Tile.tiles[Id].colliders[Tile_Through]);
	}

	/// <summary>
	/// When the definition's through flag is off, turns on the two given flag indices; a passable
	/// definition adds nothing.
	/// </summary>
	private void Set__Collider__Slide__2__Inside__Border(int X, int Y, int Depth, int Id, int Tile_Through, int Collider_1, int Collider_2) {
		if (_Tile.tiles[Id].colliders[Tile_Through] == false) {
			True(ref tiles[X, Y, Depth].colliders[Collider_1]);
			True(ref tiles[X, Y, Depth].colliders[Collider_2]);
		}
	}

	/// <summary>
	/// Inside bottom-left corners: _1 on the bottom-left cell, _2 on the bottom-right cell, _3 on
	/// the top-right cell. For a 2×2 tile at origin (10, 20) these are (10, 19), (11, 19) and (11,
	/// 20); a 1×1 tile gets all three on its single cell. When not passable, the bottom-right cell
	/// also gets a left slope.
	/// </summary>
	private void Set__Collider__Slide__2__Inside__Bottom__Left(int I, int J, int X, int Y, int Depth, int Id) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.slide._2.inside.bottom.left.enable]) {
			if (I == 0 && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.inside.bottom.left._1.enable, _Tile.collider.slide._2.inside.bottom.left.through);
				Set__Collider__Slide__2__Inside__Border(X, Y, Depth, Id, _Tile.collider.slide._2.inside.bottom.left.through, _collider.border.bottom.enable, _collider.border.bottom.through);
			}
			if (I == Last(_Tile.tiles[Id].size.width) && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.inside.bottom.left._2.enable, _Tile.collider.slide._2.inside.bottom.left.through);
				if (_Tile.tiles[Id].colliders[_Tile.collider.slide._2.inside.bottom.left.through] == false) {
					Set__Collider__Slide__2__Inside__Slope(X, Y, Depth, Id, _collider.slope.left.enable, _Tile.collider.slide._2.inside.bottom.left.through);
				}
				Set__Collider__Slide__2__Inside__Border(X, Y, Depth, Id, _Tile.collider.slide._2.inside.bottom.left.through, _collider.border.bottom.enable, _collider.border.right.enable);
			}
			if (I == Last(_Tile.tiles[Id].size.width) && J == 0) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.inside.bottom.left._3.enable, _Tile.collider.slide._2.inside.bottom.left.through);
				Set__Collider__Slide__2__Inside__Border(X, Y, Depth, Id, _Tile.collider.slide._2.inside.bottom.left.through, _collider.border.right.enable, _collider.border.right.through);
			}
		}
	}

	/// <summary>
	/// Mirror of the bottom-left case: _1 bottom-right, _2 bottom-left with a right slope when not
	/// passable, _3 top-left.
	/// </summary>
	private void Set__Collider__Slide__2__Inside__Bottom__Right(int I, int J, int X, int Y, int Depth, int Id) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.slide._2.inside.bottom.right.enable]) {
			if (I == Last(_Tile.tiles[Id].size.width) && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.inside.bottom.right._1.enable, _Tile.collider.slide._2.inside.bottom.right.through);
				Set__Collider__Slide__2__Inside__Border(X, Y, Depth, Id, _Tile.collider.slide._2.inside.bottom.right.through, _collider.border.bottom.enable, _collider.border.bottom.through);
			}
			if (I == 0 && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.inside.bottom.right._2.enable, _Tile.collider.slide._2.inside.bottom.right.through);
				if (_Tile.tiles[Id].colliders[_Tile.collider.slide._2.inside.bottom.right.through] == false) {
					Set__Collider__Slide__2__Inside__Slope(X, Y, Depth, Id, _collider.slope.right.enable, _Tile.collider.slide._2.inside.bottom.right.through);
				}
				Set__Collider__Slide__2__Inside__Border(X, Y, Depth, Id, _Tile.collider.slide._2.inside.bottom.right.through, _collider.border.bottom.enable, _collider.border.left.enable);
			}
			if (I == 0 && J == 0) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.inside.bottom.right._3.enable, _Tile.collider.slide._2.inside.bottom.right.through);
				Set__Collider__Slide__2__Inside__Border(X, Y, Depth, Id, _Tile.collider.slide._2.inside.bottom.right.through, _collider.border.left.enable, _collider.border.left.through);
			}
		}
	}

	/// <summary>
	/// Inside top-left corners: _1 top-left, _2 top-right, _3 bottom-right; no slope is added.
	/// </summary>
	private void Set__Collider__Slide__2__Inside__Top__Left(int I, int J, int X, int Y, int Depth, int Id) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.slide._2.inside.top.left.enable]) {
			if (I == 0 && J == 0) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.inside.top.left._1.enable, _Tile.collider.slide._2.inside.top.left.through);
				Set__Collider__Slide__2__Inside__Border(X, Y, Depth, Id, _Tile.collider.slide._2.inside.top.left.through, _collider.border.top.enable, _collider.border.top.through);
			}
			if (I == Last(_Tile.tiles[Id].size.width) && J == 0) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.inside.top.left._2.enable, _Tile.collider.slide._2.inside.top.left.through);
				Set__Collider__Slide__2__Inside__Border(X, Y, Depth, Id, _Tile.collider.slide._2.inside.top.left.through, _collider.border.top.enable, _collider.border.right.enable);
			}
			if (I == Last(_Tile.tiles[Id].size.width) && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.inside.top.left._3.enable, _Tile.collider.slide._2.inside.top.left.through);
				Set__Collider__Slide__2__Inside__Border(X, Y, Depth, Id, _Tile.collider.slide._2.inside.top.left.through, _collider.border.right.enable, _collider.border.right.through);
			}
		}
	}

	/// <summary>
	/// Mirror of top-left: _1 top-right, _2 top-left, _3 bottom-left.
	/// </summary>
	private void Set__Collider__Slide__2__Inside__Top__Right(int I, int J, int X, int Y, int Depth, int Id) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.slide._2.inside.top.right.enable]) {
			if (I == Last(_Tile.tiles[Id].size.width) && J == 0) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.inside.top.right._1.enable, _Tile.collider.slide._2.inside.top.right.through);
				Set__Collider__Slide__2__Inside__Border(X, Y, Depth, Id, _Tile.collider.slide._2.inside.top.right.through, _collider.border.top.enable, _collider.border.top.through);
			}
			if (I == 0 && J == 0) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.inside.top.right._2.enable, _Tile.collider.slide._2.inside.top.right.through);
				Set__Collider__Slide__2__Inside__Border(X, Y, Depth, Id, _Tile.collider.slide._2.inside.top.right.through, _collider.border.top.enable, _collider.border.left.enable);
			}
			if (I == 0 && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.inside.top.right._3.enable, _Tile.collider.slide._2.inside.top.right.through);
				Set__Collider__Slide__2__Inside__Border(X, Y, Depth, Id, _Tile.collider.slide._2.inside.top.right.through, _collider.border.left.enable, _collider.border.left.through);
			}
		}
	}
	
	/// <summary>
	/// When the definition is not passable, turns on all four border enables of the cell.
	/// </summary>
	private void Set__Collider__Slide__2__Outside__Border__Solid(int X, int Y, int Depth, int Id, int Tile_Through) {
		if (_Tile.tiles[Id].colliders[Tile_Through] == false) {
			Set__Collider__Border__Solid(X, Y, Depth);
		}
	}

	/// <summary>
	/// Outside bottom-left corners: _1 bottom-left, _2 top-left, _3 top-right, and the bottom-right
	/// cell gets all four border enables unless the definition is passable.
	/// </summary>
	private void Set__Collider__Slide__2__Outside__Bottom__Left(int I, int J, int X, int Y, int Depth, int Id) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.slide._2.outside.bottom.left.enable]) {
			if (I == 0 && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.outside.bottom.left._1.enable, _Tile.collider.slide._2.outside.bottom.left.through);
			}
			if (I == 0 && J == 0) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.outside.bottom.left._2.enable, _Tile.collider.slide._2.outside.bottom.left.through);
			}
			if (I == Last(_Tile.tiles[Id].size.width) && J == 0) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.outside.bottom.left._3.enable, _Tile.collider.slide._2.outside.bottom.left.through);
			}
			if (I == Last(_Tile.tiles[Id].size.width) && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2__Outside__Border__Solid(X, Y, Depth, Id, _Tile.collider.slide._2.outside.bottom.left.through);
			}
		}
	}
	/// <summary>
	/// Mirror: _1 bottom-right, _2 top-right, _3 top-left, and the bottom-left cell gets the four
	/// borders.
	/// </summary>
	private void Set__Collider__Slide__2__Outside__Bottom__Right(int I, int J, int X, int Y, int Depth, int Id) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.slide._2.outside.bottom.right.enable]) {
			if (I == Last(_Tile.tiles[Id].size.width) && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.outside.bottom.right._1.enable, _Tile.collider.slide._2.outside.bottom.right.through);
			}
			if (I == Last(_Tile.tiles[Id].size.width) && J == 0) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.outside.bottom.right._2.enable, _Tile.collider.slide._2.outside.bottom.right.through);
			}
			if (I == 0 && J == 0) { 
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.outside.bottom.right._3.enable, _Tile.collider.slide._2.outside.bottom.right.through);
			}
			if (I == 0 && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2__Outside__Border__Solid(X, Y, Depth, Id, _Tile.collider.slide._2.outside.bottom.right.through);
			}
		}
	}
	/// <summary>
	/// Outside top-left: _1 top-left, _2 bottom-left, _3 bottom-right, and the top-right cell gets
	/// the four borders.
	/// </summary>
	private void Set__Collider__Slide__2__Outside__Top__Left(int I, int J, int X, int Y, int Depth, int Id) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.slide._2.outside.top.left.enable]) {
			if (I == 0 && J == 0) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.outside.top.left._1.enable, _Tile.collider.slide._2.outside.top.left.through);
			}
			if (I == 0 && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.outside.top.left._2.enable, _Tile.collider.slide._2.outside.top.left.through);
			}
			if (I == Last(_Tile.tiles[Id].size.width) && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.outside.top.left._3.enable, _Tile.collider.slide._2.outside.top.left.through);
			}
			if (I == Last(_Tile.tiles[Id].size.width) && J == 0) {
				Set__Collider__Slide__2__Outside__Border__Solid(X, Y, Depth, Id, _Tile.collider.slide._2.outside.top.left.through);
			}
		}
	}
	/// <summary>
	/// Mirror: _1 top-right, _2 bottom-right, _3 bottom-left, and the top-left cell gets the four
	/// borders.
	/// </summary>
	private void Set__Collider__Slide__2__Outside__Top__Right(int I, int J, int X, int Y, int Depth, int Id) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.slide._2.outside.top.right.enable]) {
			if (I == Last(_Tile.tiles[Id].size.width) && J == 0) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.outside.top.right._1.enable, _Tile.collider.slide._2.outside.top.right.through);
			}
			if (I == Last(_Tile.tiles[Id].size.width) && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.outside.top.right._2.enable, _Tile.collider.slide._2.outside.top.right.through);
			}
			if (I == 0 && J == Last(_Tile.tiles[Id].size.height)) {
				Set__Collider__Slide__2(X, Y, Depth, Id, _collider.slide._2.outside.top.right._3.enable, _Tile.collider.slide._2.outside.top.right.through);
			}
			if (I == 0 && J == 0) {
				Set__Collider__Slide__2__Outside__Border__Solid(X, Y, Depth, Id, _Tile.collider.slide._2.outside.top.right.through);
			}
		}
	}

	/// <summary>
	/// Given the origin (X, Y) and Id of a tile being removed, gives back the chain borders that
	/// the removed piece had taken from aligned pieces of the same Id beside it, and recombines
	/// each touched cell. Each side is handled only when the definition enables that border with
	/// chain.
	/// </summary>
	public void Remove__Check__Collider__Border__Chain(int X, int Y, int Id) {
		if (_Tile.tiles[Id].colliders[_Tile.collider.border.top.enable] && _Tile.tiles[Id].colliders[_Tile.collider.border.top.chain]) {
			// Top row of an equal-height piece directly below; its whole top row regains the top
			// border.
			int origin_Y = Y - _Tile.tiles[Id].size.height;
			if (Inside__World__Y(origin_Y)) {
				int depth = _Tile.tiles[Id].depth;
				_Origin origin = mag.tile.Origin(X, origin_Y, depth);
				// origin.x == X means the piece below starts in the same column.
				if (origin.id == Id && origin.x == X) {
					for (int i = 0; i < _Tile.tiles[Id].size.width; i++) {
						int x = X__Loop(X + i);
						Set__Collider__Border__Top_(x, origin_Y, depth, Id);
						Collider__Combine(x, origin_Y);
					}
				}
			}
		}

		if (_Tile.tiles[Id].colliders[_Tile.collider.border.bottom.enable] && _Tile.tiles[Id].colliders[_Tile.collider.border.bottom.chain]) {
			// Row just above the removed piece's top row, which is the bottom row of a piece
			// stacked on it.
			int origin_Y = Y + 1;
			if (Inside__World__Y(origin_Y)) {
				int depth = _Tile.tiles[Id].depth;
				_Origin origin = mag.tile.Origin(X, origin_Y, depth);
				if (origin.id == Id && origin.x == X) {
					for (int i = 0; i < _Tile.tiles[Id].size.width; i++) {
						int x = X__Loop(X + i);
						Set__Collider__Border__Bottom_(x, origin_Y, depth, Id);
						Collider__Combine(x, origin_Y);
					}
				}
			}
		}
	
		if (_Tile.tiles[Id].colliders[_Tile.collider.border.left.enable] && _Tile.tiles[Id].colliders[_Tile.collider.border.left.chain]) {
			// Left column of the piece directly to the right; each of its rows inside the world
			// regains the left border.
			int origin_X = X__Loop(X + _Tile.tiles[Id].size.width);
			int depth = _Tile.tiles[Id].depth;
			var origin = mag.tile.Origin(origin_X, Y, depth);
			if (origin.id == Id && origin.y == Y) {
				for (int i = 0; i < _Tile.tiles[Id].size.height; i++) {
					int y = Y - i;
					// Rows run downward from Y and are skipped once they leave the world.
					if (Inside__World__Y(y)) {
						Set__Collider__Border__Left_(origin_X, y, depth, Id);
						Collider__Combine(origin_X, y);
					}
				}
			}
		}

		if (_Tile.tiles[Id].colliders[_Tile.collider.border.right.enable] && _Tile.tiles[Id].colliders[_Tile.collider.border.right.chain]) {
			// Rightmost column of the piece directly to the left, found through the wrapped column
			// X - 1.
			int origin_X = X__Loop(X - 1);
			int depth = _Tile.tiles[Id].depth;
			var origin = mag.tile.Origin(origin_X, Y, depth);
			if (origin.id == Id && origin.y == Y) {
				for (int i = 0; i < _Tile.tiles[Id].size.height; i++) {
					int y = Y - i;
					if (Inside__World__Y(y)) {
						Set__Collider__Border__Right_(origin_X, y, depth, Id);
						Collider__Combine(origin_X, y);
					}
				}
			}
		}
	}

	/// <summary>
	/// Writes Colliders into one layer of the cell with Sets and rebuilds the combined flags; the
	/// array is expected to have _collider.number entries.
	/// </summary>
	public void Collider__Set(int X, int Y, int Depth, bool[] Colliders) {
		Sets(ref tiles[X, Y, Depth].colliders, Colliders);
		Collider__Combine(X, Y);
	}

	/// <summary>
	/// Rebuilds the combined flags of cell (X, Y) from every depth layer, lowest layer first, so the
	/// through and smooth precedence of the steps below holds.
	/// </summary>
	private void Collider__Combine(int X, int Y) {
		// Starts from all false, so flags of a removed layer do not linger.
		Falses(ref colliders[X, Y]);
		// layers holds references to each depth's own array; no flag values are copied.
		bool[][] layers = new bool[tiles.GetLength(2)][];
		for (int i = 0; i < layers.Length; i++) {
			layers[i] = tiles[X, Y, i].colliders;
		}
		// Each layer can only add enable flags, while through and smooth may be switched off by a
		// later layer and slide flags are replaced by the last layer that has one.
		for (int i = 0; i < layers.Length; i++) {
			Collider__Combine__Border(layers, i, X, Y, _collider.border.top.enable, _collider.border.top.through);
			Collider__Combine__Border(layers, i, X, Y, _collider.border.bottom.enable, _collider.border.bottom.through);
			Collider__Combine__Border(layers, i, X, Y, _collider.border.left.enable, _collider.border.left.through);
			Collider__Combine__Border(layers, i, X, Y, _collider.border.right.enable, _collider.border.right.through);
			Collider__Combine__Slope(layers, i, X, Y, _collider.slope.left.enable, _collider.slope.left.through, _collider.slope.left.smooth);
			Collider__Combine__Slope(layers, i, X, Y, _collider.slope.right.enable, _collider.slope.right.through, _collider.slope.right.smooth);
			Collider__Combine__Slide(layers, i, X, Y);
		}
	}

	/// <summary>
	/// An enabled border of this layer marks the combined border and then settles its through flag.
	/// </summary>
	private void Collider__Combine__Border(bool[][] Colliders, int Id, int X, int Y, int Enable, int Through) {
		if (Colliders[Id][Enable]) {
			True(ref colliders[X, Y][Enable]);
			Collider__Combine__Through(Colliders, Id, X, Y, Enable, Through);
		}
	}

	private void Collider__Combine__Slope(bool[][] Colliders, int Id, int X, int Y, int Enable, int Through, int Smooth) {
        if (Colliders[Id][Enable]) {
            True(ref colliders[X, Y][Enable]);
            Collider__Combine__Through(Colliders, Id, X, Y, Enable, Through);
            Collider__Combine__Slope__Smooth(Colliders, Id, X, Y, Enable, Smooth);
        }
    }

	/// <summary>
	/// Combined through ends true only if every layer enabling this flag is passable. A passable
	/// layer sets it unless a lower layer has it enabled and solid; a solid layer clears it. Layer
	/// 0 passable and layer 1 solid end solid, and layer 0 solid with layer 1 passable also end
	/// solid, because layer 1 finds layer 0 and returns early.
	/// </summary>
	private void Collider__Combine__Through(bool[][] Colliders, int Id, int X, int Y, int Enable, int Through) {
		if (Colliders[Id][Through]) {
			if (Id > 0) {
				for (int i = 0; i < Id; i++) {
					if (Colliders[i][Enable] && !Colliders[i][Through]) {
						return;
					}
				}
			}
			True(ref colliders[X, Y][Through]);
		} else {
			False(ref colliders[X, Y][Through]);
		}
	}

	/// <summary>
	/// Same rule for slope smoothness: any layer with this slope enabled and not smooth leaves the
	/// combined smooth flag false.
	/// </summary>
	private void Collider__Combine__Slope__Smooth(bool[][] Colliders, int Id, int X, int Y, int Enable, int Smooth) {
		if (Colliders[Id][Smooth]) {
			if (Id > 0) {
				for (int i = 0; i < Id; i++) {
					if (Colliders[i][Enable] && !Colliders[i][Smooth]) {
						return;
					}
				}
			}
			True(ref colliders[X, Y][Smooth]);
		} else {
			False(ref colliders[X, Y][Smooth]);
		}
	}

	/// <summary>
	/// Finds the first enabled slide flag of this layer, stepping over through flags two indices at
	/// a time, and hands it on; a layer without any slide leaves the combined slide flags as
	/// earlier layers set them.
	/// </summary>
	private void Collider__Combine__Slide(bool[][] Colliders, int Id, int X, int Y) {
		int enable = -1;
		bool solid = false;

		for (int i = _collider.slide._1.inside.bottom.left.enable; i < _collider.slide._2.outside.top.right._3.enable + 1; i += 2) {
			if (Colliders[Id][i]) {
				// enable is -1 and solid false here on every call.
				Collider__Combine__Slide_(ref enable, ref solid, Colliders, Id, X, Y, i);
				break;
			}
		}
	}

	/// <summary>
	/// Sets the chosen slide's enable in the combined array and clears every other slide enable and
	/// through pair, so the combined cell holds at most one slide, from the highest layer that has
	/// one. Collider__Combine__Slide passes Enable as -1, so the first branch copies the layer's
	/// through flag.
	/// </summary>
	private void Collider__Combine__Slide_(ref int Enable, ref bool Solid, bool[][] Colliders, int Id, int X, int Y, int Slide) {
		for (int i = _collider.slide._1.inside.bottom.left.enable; i < _collider.slide._2.outside.top.right._3.enable + 1; i += 2) {
			if (i == Slide) {
				True(ref colliders[X, Y][i]);
				if (Enable == -1) {
					Collider__Combine__Slide__(ref Solid, Colliders, i + 1, Id, X, Y);
				} else if (Enable != i) {
					False(ref Solid);
					Collider__Combine__Slide__(ref Solid, Colliders, i + 1, Id, X, Y);
				} else if (Solid == false) {
					Collider__Combine__Slide__(ref Solid, Colliders, i + 1, Id, X, Y);
				}
				Set(ref Enable, i);
			} else {
				False(ref colliders[X, Y][i]);
				False(ref colliders[X, Y][i + 1]);
			}
		}
	}

	/// <summary>
	/// Copies the layer's through flag into the combined array and raises Solid when it is false.
	/// </summary>
	private void Collider__Combine__Slide__(ref bool Solid, bool[][] Colliders, int Through, int Id, int X, int Y) {
		Active(ref colliders[X, Y][Through], Colliders[Id][Through]);
		if (colliders[X, Y][Through] == false) {
			True(ref Solid);
		}
	}

	/// <summary>
	/// Copies index fields, not flag values, from Collider_2 into the objects Collider_1 refers to,
	/// down through borders, slopes and both slide trees. number and the empty, solid and platform
	/// masks are not copied.
	/// </summary>
	public void Collider__Copy(ref _Collider Collider_1, _Collider Collider_2) {
		Collider__Copy__Border(ref Collider_1.border.top, Collider_2.border.top);
		Collider__Copy__Border(ref Collider_1.border.bottom, Collider_2.border.bottom);
		Collider__Copy__Border(ref Collider_1.border.left, Collider_2.border.left);
		Collider__Copy__Border(ref Collider_1.border.right, Collider_2.border.right);

		Collider__Copy__Slope(ref Collider_1.slope.left, Collider_2.slope.left);
		Collider__Copy__Slope(ref Collider_1.slope.right, Collider_2.slope.right);

		Collider__Copy__Slide__1_(ref Collider_1.slide._1.inside, Collider_2.slide._1.inside);
		Collider__Copy__Slide__1_(ref Collider_1.slide._1.outside, Collider_2.slide._1.outside);

		Collider__Copy__Slide__2__(ref Collider_1.slide._2.inside, Collider_2.slide._2.inside);
		Collider__Copy__Slide__2__(ref Collider_1.slide._2.outside, Collider_2.slide._2.outside);
	}
	private void Collider__Copy__Border(ref _Collider__Border Collider_1, _Collider__Border Collider_2) {
		Set(ref Collider_1.enable, Collider_2.enable);
		Set(ref Collider_1.through, Collider_2.through);
	}
	private void Collider__Copy__Slope(ref _Collider__Slope Collider_1, _Collider__Slope Collider_2) {
		Set(ref Collider_1.enable, Collider_2.enable);
		Set(ref Collider_1.through, Collider_2.through);
		Set(ref Collider_1.smooth, Collider_2.smooth);
	}
	private void Collider__Copy__Slide__1(ref _Collider__Slide_1 Collider_1, _Collider__Slide_1 Collider_2) {
		Set(ref Collider_1.left.enable, Collider_2.left.enable);
		Set(ref Collider_1.left.through, Collider_2.left.through);
		Set(ref Collider_1.right.enable, Collider_2.right.enable);
		Set(ref Collider_1.right.through, Collider_2.right.through);
	}
	private void Collider__Copy__Slide__1_(ref __Collider__Slide_1 Collider_1, __Collider__Slide_1 Collider_2) {
		Collider__Copy__Slide__1(ref Collider_1.bottom, Collider_2.bottom);
		Collider__Copy__Slide__1(ref Collider_1.top, Collider_2.top);
	}
	private void Collider__Copy__Slide__2(ref _Collider__Slide_2 Collider_1, _Collider__Slide_2 Collider_2) {
		Set(ref Collider_1._1.enable, Collider_2._1.enable);
		Set(ref Collider_1._1.through, Collider_2._1.through);
		Set(ref Collider_1._2.enable, Collider_2._2.enable);
		Set(ref Collider_1._2.through, Collider_2._2.through);
		Set(ref Collider_1._3.enable, Collider_2._3.enable);
		Set(ref Collider_1._3.through, Collider_2._3.through);
	}
	private void Collider__Copy__Slide__2_(ref __Collider__Slide_2 Collider_1, __Collider__Slide_2 Collider_2) {
		Collider__Copy__Slide__2(ref Collider_1.left, Collider_2.left);
		Collider__Copy__Slide__2(ref Collider_1.right, Collider_2.right);
	}
	private void Collider__Copy__Slide__2__(ref ___Collider__Slide_2 Collider_1, ___Collider__Slide_2 Collider_2) {
		Collider__Copy__Slide__2_(ref Collider_1.bottom, Collider_2.bottom);
		Collider__Copy__Slide__2_(ref Collider_1.top, Collider_2.top);
	}

	/// <summary>
	/// Makes an array a solid block: four borders enabled and not passable, using the indices of
	/// mag.tile._collider.
	/// </summary>
	public void Collider__Set__Border__Solid(ref bool[] Colliders) {
		True(ref Colliders[mag.tile._collider.border.top.enable]);
		False(ref Colliders[mag.tile._collider.border.top.through]);
		True(ref Colliders[mag.tile._collider.border.bottom.enable]);
		False(ref Colliders[mag.tile._collider.border.bottom.through]);
		True(ref Colliders[mag.tile._collider.border.left.enable]);
		False(ref Colliders[mag.tile._collider.border.left.through]);
		True(ref Colliders[mag.tile._collider.border.right.enable]);
		False(ref Colliders[mag.tile._collider.border.right.through]);
		// slope.left.enable is the first index after the eight border flags in the Init__Collider
		// order.
		Falses(ref Colliders, mag.tile._collider.slope.left.enable);
	}
	
	/// <summary>
	/// True when something blocks from the top side: the top border counts even when passable, as
	/// do the enables of the outside bottom slide-2 _3 flags, while the other members must be
	/// solid. Term__Collider__Block__Top__Solid is the stricter form in which every member must be
	/// solid.
	/// </summary>
	public bool Term__Collider__Block__Top(bool[] Colliders) {
        if (Colliders[_collider.border.top.enable] || Term__Collider__Slide__1__Outside__Bottom__Left__Solid(Colliders) || Term__Collider__Slide__1__Outside__Bottom__Right__Solid(Colliders) || Term__Collider__Slide__2__Outside__Bottom__Left__1__Solid(Colliders) || Colliders[_collider.slide._2.outside.bottom.left._3.enable] || Term__Collider__Slide__2__Outside__Bottom__Right__1__Solid(Colliders) || Colliders[_collider.slide._2.outside.bottom.right._3.enable]) {
			return true;
		}
		return false;
	}

	public bool Term__Collider__Block__Top__Solid(bool[] Colliders) {
		if (Term__Collider__Border__Top__Solid(Colliders) || Term__Collider__Slide__1__Outside__Bottom__Left__Solid(Colliders) || Term__Collider__Slide__1__Outside__Bottom__Right__Solid(Colliders) || Term__Collider__Slide__2__Outside__Bottom__Left__1__Solid(Colliders) || Term__Collider__Slide__2__Outside__Bottom__Left__3__Solid(Colliders) || Term__Collider__Slide__2__Outside__Bottom__Right__1__Solid(Colliders) || Term__Collider__Slide__2__Outside__Bottom__Right__3__Solid(Colliders)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// True when any listed flag facing down is solid: the bottom border, outside top slide-1
	/// pairs, inside top slide-2 _2, and outside top slide-2 _1 and _3; enabled but passable flags
	/// do not count.
	/// </summary>
	public bool Term__Collider__Block__Bottom(bool[] Colliders) {
		if (Term__Collider__Border__Bottom__Solid(Colliders) || Term__Collider__Slide__1__Outside__Top__Left__Solid(Colliders) || Term__Collider__Slide__1__Outside__Top__Right__Solid(Colliders) || Term__Collider__Slide__2__Inside__Top__Left__2__Solid(Colliders) || Term__Collider__Slide__2__Inside__Top__Right__2__Solid(Colliders) || Term__Collider__Slide__2__Outside__Top__Left__1__Solid(Colliders) || Term__Collider__Slide__2__Outside__Top__Left__3__Solid(Colliders) || Term__Collider__Slide__2__Outside__Top__Right__1__Solid(Colliders) || Term__Collider__Slide__2__Outside__Top__Right__3__Solid(Colliders)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// True when any listed left-facing flag is solid: the left border, outside left slide-1 pairs,
	/// inside top-left slide-2 _2 and outside left slide-2 _1 and _3.
	/// </summary>
	public bool Term__Collider__Block__Left(bool[] Colliders) {
		if (Term__Collider__Border__Left__Solid(Colliders) || Term__Collider__Slide__1__Outside__Bottom__Left__Solid(Colliders) || Term__Collider__Slide__1__Outside__Top__Left__Solid(Colliders) || Term__Collider__Slide__2__Inside__Top__Left__2__Solid(Colliders) || Term__Collider__Slide__2__Outside__Bottom__Left__1__Solid(Colliders) || Term__Collider__Slide__2__Outside__Bottom__Left__3__Solid(Colliders) || Term__Collider__Slide__2__Outside__Top__Left__1__Solid(Colliders) || Term__Collider__Slide__2__Outside__Top__Left__3__Solid(Colliders)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Mirror of the left test for the right side.
	/// </summary>
	public bool Term__Collider__Block__Right(bool[] Colliders) {
		if (Term__Collider__Border__Right__Solid(Colliders) || Term__Collider__Slide__1__Outside__Bottom__Right__Solid(Colliders) || Term__Collider__Slide__1__Outside__Top__Right__Solid(Colliders) || Term__Collider__Slide__2__Inside__Top__Right__2__Solid(Colliders) || Term__Collider__Slide__2__Outside__Bottom__Right__1__Solid(Colliders) || Term__Collider__Slide__2__Outside__Bottom__Right__3__Solid(Colliders) || Term__Collider__Slide__2__Outside__Top__Right__1__Solid(Colliders) || Term__Collider__Slide__2__Outside__Top__Right__3__Solid(Colliders)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// True only when all four borders are enabled and not passable;
	/// Term__Position__Solid__Platform uses it for a full block.
	/// </summary>
	public bool Term__Collider__Border__Solid(bool[] Colliders) {
		if (Term__Collider__Border__Top__Solid(Colliders) && Term__Collider__Border__Bottom__Solid(Colliders) && Term__Collider__Border__Left__Solid(Colliders) && Term__Collider__Border__Right__Solid(Colliders)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Each Solid test needs enable set and through clear; an enabled passable flag returns false,
	/// as does a disabled one.
	/// </summary>
	public bool Term__Collider__Border__Top__Solid(bool[] Colliders) {
		if (Colliders[_collider.border.top.enable]) {
			if (!Colliders[_collider.border.top.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Border__Bottom__Solid(bool[] Colliders) {
		if (Colliders[_collider.border.bottom.enable]) {
			if (!Colliders[_collider.border.bottom.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Border__Left__Solid(bool[] Colliders) {
		if (Colliders[_collider.border.left.enable]) {
			if (!Colliders[_collider.border.left.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Border__Right__Solid(bool[] Colliders) {
		if (Colliders[_collider.border.right.enable]) {
			if (!Colliders[_collider.border.right.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slope__Left__Solid(bool[] Colliders) {
		if (Colliders[_collider.slope.left.enable]) {
			if (!Colliders[_collider.slope.left.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slope__Right__Solid(bool[] Colliders) {
		if (Colliders[_collider.slope.right.enable]) {
			if (!Colliders[_collider.slope.right.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__1__Outside__Bottom__Left__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._1.outside.bottom.left.enable]) {
			if (!Colliders[_collider.slide._1.outside.bottom.left.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__1__Outside__Bottom__Right__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._1.outside.bottom.right.enable]) {
			if (!Colliders[_collider.slide._1.outside.bottom.right.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__1__Outside__Top__Left__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._1.outside.top.left.enable]) {
			if (!Colliders[_collider.slide._1.outside.top.left.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__1__Outside__Top__Right__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._1.outside.top.right.enable]) {
			if (!Colliders[_collider.slide._1.outside.top.right.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__2__Inside__Top__Left__2__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._2.inside.top.left._2.enable]) {
			if (!Colliders[_collider.slide._2.inside.top.left._2.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__2__Inside__Top__Right__2__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._2.inside.top.right._2.enable]) {
			if (!Colliders[_collider.slide._2.inside.top.right._2.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__2__Outside__Bottom__Left__1__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._2.outside.bottom.left._1.enable]) {
			if (!Colliders[_collider.slide._2.outside.bottom.left._1.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__2__Outside__Bottom__Left__3__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._2.outside.bottom.left._3.enable]) {
			if (!Colliders[_collider.slide._2.outside.bottom.left._3.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__2__Outside__Bottom__Right__1__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._2.outside.bottom.right._1.enable]) {
			if (!Colliders[_collider.slide._2.outside.bottom.right._1.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__2__Outside__Bottom__Right__3__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._2.outside.bottom.right._3.enable]) {
			if (!Colliders[_collider.slide._2.outside.bottom.right._3.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__2__Outside__Top__Left__1__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._2.outside.top.left._1.enable]) {
			if (!Colliders[_collider.slide._2.outside.top.left._1.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__2__Outside__Top__Left__3__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._2.outside.top.left._3.enable]) {
			if (!Colliders[_collider.slide._2.outside.top.left._3.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__2__Outside__Top__Right__1__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._2.outside.top.right._1.enable]) {
			if (!Colliders[_collider.slide._2.outside.top.right._1.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Slide__2__Outside__Top__Right__3__Solid(bool[] Colliders) {
		if (Colliders[_collider.slide._2.outside.top.right._3.enable]) {
			if (!Colliders[_collider.slide._2.outside.top.right._3.through]) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Through tests need both enable and through set; a through flag without its enable returns
	/// false.
	/// </summary>
	public bool Term__Collider__Border__Top__Through(bool[] Colliders) {
		if (Colliders[_collider.border.top.enable]) {
			if (Colliders[_collider.border.top.through]) {
				return true;
			}
		}
		return false;
	}

	public bool Term__Collider__Border__Bottom__Through(bool[] Colliders) {
		if (Colliders[_collider.border.bottom.enable]) {
			if (Colliders[_collider.border.bottom.through]) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The range runs from the first slide-1 flag to slide._1.outside.top.right.through, which by
	/// the Init__Collider order spans all 16 slide-1 flags, outside ones included.
	/// </summary>
	public bool Term__Collider__Slide__Inside__1(int Collider) {
		if (MyExtension.Inside_Equal(Collider, _collider.slide._1.inside.bottom.left.enable, _collider.slide._1.outside.top.right.through)) {
			return true;
		}
		return false;
	}
	


	/// <summary>
	/// Sets the lock flag of one layer cell through mag.tile's grid.
	/// </summary>
	public void Lock(int X, int Y, int Depth, bool Enable) {
		Active(ref mag.tile.tiles[X, Y, Depth]._lock, Enable);
	}



	/// <summary>
	/// Wraps a column through Loop with the world width; neighbour code passes values such as X - 1
	/// and X + width and indexes tiles with the result.
	/// </summary>
	public int X__Loop(int X) {
		int x = X;
		X__Loop(ref x);
		return x;
	}

	/// <summary>
	/// The float is cast to int first, which truncates toward zero: -0.5 becomes 0 and 3.9 becomes
	/// 3, before wrapping.
	/// </summary>
	public int X__Loop(float X) {
		int x = (int)X;
		X__Loop(ref x);
		return x;
	}

	public void X__Loop(ref int X) {
		Loop(ref X, world_Size.width);
	}

	/// <summary>
	/// Raises the refresh flags of graphics and player physics and refreshes object colliders, so
	/// they pick up tile changes.
	/// </summary>
	public void Change__Refresh() {
		True(ref mag.graphic.is_Refresh);
		True(ref mag.player.phy.is_Refresh);
		mag.objects.Collider_Refresh();
	}



	/// <summary>
	/// Result of Origin: the origin cell's coordinates, the same pair as a Vector2, and the id
	/// stored at that origin cell.
	/// </summary>
	public class _Origin {
		public int x;
		public int y;
		public Vector2 position;
		public int id;
	}

	/// <summary>
	/// Two lookups: the cell's stored origin, then the id at that origin on the same layer. For a
	/// 2×2 tile placed at (10, 20), Origin(11, 19, d) gives x 10, y 20 and tiles[10, 20, d].id; for
	/// a cleared cell it gives the cell itself and its empty id.
	/// </summary>
	public _Origin Origin(int X, int Y, int Depth) {
		_Origin origin = new _Origin();
		Set(ref origin.x, mag.tile.tiles[X, Y, Depth].origin.x);
		Set(ref origin.y, mag.tile.tiles[X, Y, Depth].origin.y);
		Set(ref origin.position, new Vector2(origin.x, origin.y));
		Set(ref origin.id, mag.tile.tiles[origin.x, origin.y, Depth].id);
		return origin;
	}

	/// <summary>
	/// Coordinates are cast to int, truncating toward zero.
	/// </summary>
	public _Origin Origin(Vector2 Position, int Depth) {
		return Origin((int)Position.x, (int)Position.y, Depth);
	}

	/// <summary>
	/// Same lookup as Origin, returning only the id without allocating an _Origin.
	/// </summary>
	public int Origin_Id(int X, int Y, int Depth) {
		int x = mag.tile.tiles[X, Y, Depth].origin.x;
		int y = mag.tile.tiles[X, Y, Depth].origin.y;
		return mag.tile.tiles[x, y, Depth].id;
	}

	public int Origin_Id(Vector2 Position, int Depth) {
		return Origin_Id((int)Position.x, (int)Position.y, Depth);
	}



	/// <summary>
	/// Bounds test on the display grid from 0 to the last index in each dimension.
	/// </summary>
	public bool Inside__Display(int I, int J) {
		if (MyExtension.Inside_Equal(I, 0, objs.GetLength(0) - 1) && MyExtension.Inside_Equal(J, 0, objs.GetLength(1) - 1)) { 
			return true;
		}
		return false;
	}

	/// <summary>
	/// Floats are compared before any cast, so 399.5 passes in a 400-wide world and -0.5 fails.
	/// </summary>
	public bool Inside__World(float Position_Tile_X, float Position_Tile_Y) {
		if (Inside__World__X(Position_Tile_X) && Inside__World__Y(Position_Tile_Y)) {
			return true;
		}
		return false;
	}



	public bool Inside__World__X(float Position_Tile_X) {
		if (Position_Tile_X >= 0 && Position_Tile_X < world_Size.width) {
			return true;
		}
		return false;
	}

	public bool Inside__World__Y(float Position_Tile_Y) {
		if (Position_Tile_Y >= 0 && Position_Tile_Y < world_Size.height) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// There is no upper bound: any y at or above horizon, including rows past the world height,
	/// returns true.
	/// </summary>
	public bool Upper__Horizon(float Position_Tile_Y) {
		if (Position_Tile_Y >= world_Size.horizon) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Rows from 0 up to but not including horizon.
	/// </summary>
	public bool Under__Horizon(float Position_Tile_Y) {
		if (Position_Tile_Y >= 0 && Position_Tile_Y < world_Size.horizon) {
			return true;
		}
		return false;
	}



	/// <summary>
	/// Same bounds test as Inside__World but against the dimensions of the grid passed in, so it
	/// works for grids other than tiles.
	/// </summary>
	public bool Inside__Container(Tile[ , , ] Tiles, float Position_Tile_X, float Position_Tile_Y) {
		if (Inside__Container__X(Tiles, Position_Tile_X) && Inside__Container__Y(Tiles, Position_Tile_Y)) {
			return true;
		}
		return false;
	}

	public bool Inside__Container__X(Tile[ , , ] Tiles, float Position_Tile_X) {
		if (Position_Tile_X >= 0 && Position_Tile_X < Tiles.GetLength(0)) {
			return true;
		}
		return false;
	}

	public bool Inside__Container__Y(Tile[ , , ] Tiles, float Position_Tile_Y) {
		if (Position_Tile_Y >= 0 && Position_Tile_Y < Tiles.GetLength(1)) {
			return true;
		}
		return false;
	}



	/// <summary>
	/// Compares the id stored in this cell, not the one found through its origin.
	/// </summary>
	public bool Term__Tile__Empty(int X, int Y, int Depth) {
		if (tiles[X, Y, Depth].id == _Tile.id.empty) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Converts a world position to tile coordinates and scans collider depths from 0 upward; the
	/// first liquid id found decides the type, water or else lava. Only the row is range-checked,
	/// so the converted column must already be in range. Liquid_Type is left unchanged when false
	/// is returned.
	/// </summary>
	public bool Term__Tile__Liquid(ref int Liquid_Type, Vector2 Position) {
		Vector2 tile_Position = mag.converter.Position__World__To__Tile_World(Position);
		if (mag.tile.Inside__World__Y((int)tile_Position.y)) {
			// Only depths below _Tile.depth.collider are looked at.
			for (int i = 0; i < _Tile.depth.collider; i++) {
				int tile_Id = mag.tile.tiles[(int)tile_Position.x, (int)tile_Position.y, i].id;
				if (mag.tile.term.Interact__Liquid(tile_Id)) {
					if (mag.tile.term.Interact__Water(tile_Id)) {
						Set(ref Liquid_Type, mag.physics._interact.liquid.type.water);
					} else {
						Set(ref Liquid_Type, mag.physics._interact.liquid.type.lava);
					}
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// True when any collider depth at the cell is a full solid block or has a passable top border;
	/// the per-layer flags are tested, not the combined colliders[X, Y].
	/// </summary>
	public bool Term__Position__Solid__Platform(int X, int Y) {
		for (int i = 0; i < _Tile.depth.collider; i++) {
			if (Term__Collider__Border__Solid(tiles[X, Y, i].colliders) || Term__Collider__Border__Top__Through(tiles[X, Y, i].colliders)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// A break type counts only when the definition is breakable at all and its flag for that type
	/// is set.
	/// </summary>
	public bool Term__Break__Type(int Id, int Break_Type) {
		if (_Tile.tiles[Id]._break.is_Break == true) {
			if (_Tile.tiles[Id]._break.types[Break_Type] == true) {
				return true;
			}
		}
		return false;
	}



	/// <summary>
	/// Cell address on one depth layer, used as list entries for Term__Tile_In_List.
	/// </summary>
	public class _Coord {
		public int x;
		public int y;
		public int depth;
	}

	/// <summary>
	/// Linear search for an exact x, y and depth match; an empty list returns false.
	/// </summary>
	public bool Term__Tile_In_List(List<_Coord> Tiles, int X, int Y, int Depth) {
		if (Tiles.Count > 0) {
			for (int i = 0; i < Tiles.Count; i++) {
				if (Tiles[i].x == X) {
					if (Tiles[i].y == Y) {
						if (Tiles[i].depth == Depth) {
							return true;
						}
					}
				}
			}
		}
		return false;
	}
}
