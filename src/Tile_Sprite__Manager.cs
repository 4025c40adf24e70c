/*
 * Draws one map tile into a display cell. _Set checks that the cell is on screen and clears any
 * cant-add marker at that world position. It then points the shared scratch object tp at the
 * prefab layer for the tile's depth, resets sprite type, position, angle and scale, applies size
 * and colour by tile type, and hands off to the category handler whose slot type matches. Handlers
 * call back into the helpers here, which compare same-id neighbours into flag arrays, build
 * per-sprite names with depth suffixes, and refresh, colour or size the sprites in tp. Because
 * every helper reads and writes tp, one draw runs Set_Sprite first, then naming and neighbour
 * checks, then refresh, while Term_Sprite_Set_Type separately calls the slot method of the first
 * per-item test that accepts an id.
 */
using UnityEngine;
using static MyExtension;



// Tile_Sprite

public class Tile_Sprite__Manager : MyBehaviour
{
	/// <summary>
	/// Gives access to the tile system: _Set and the neighbour checks use mag.tile for the display
	/// and world-row bounds, the world width used for horizontal wrap, and the per-cell objects and
	/// prefab classes indexed by display I, J.
	/// </summary>
	public Manager mag;

	// ..



	public Tile_Sprite__Name name;

	/// <summary>
	/// Its tiles list holds world positions with x and y; Set_Check_Cant_Add disables the first
	/// entry matching the cell being drawn.
	/// </summary>
	public Tile_Sprite__Cant_Add cant_Add;

	/// <summary>
	/// Initialised first in Init, before effect and the category handlers.
	/// </summary>
	public Tile_Sprite__Animation animation;

	public Tile_Sprite__Effect effect;

	public Tile_Sprite__State state;

	public Tile_Sprite__Term term;



	public Tile_Sprite__Common _common;

	public Tile_Sprite__Combine _combine;

	/// <summary>
	/// Category handlers from here on are reached two ways: _Set calls the _Set of the handler
	/// whose slot type the tile id matches, and Term_Sprite_Set_Type asks each handler's Term tests
	/// before calling its slot method.
	/// </summary>
	public Tile_Sprite__Nature__Element _nature_Element;

	public Tile_Sprite__Nature__Object _nature_Object;

	public Tile_Sprite__Nature__Animal _nature_Animal;
	// ..
	public Tile_Sprite__Village _village;

	public Tile_Sprite__Home__Frame _home_Frame;

	public Tile_Sprite__Home__Wallpaper _home_Wallpaper;

	public Tile_Sprite__Home__Door _home_Door;

	public Tile_Sprite__Home__Window _home_Window;

	public Tile_Sprite__Home__Curtain _home_Curtain;

	public Tile_Sprite__Home__Furniture__A _home_Furniture_A;

	public Tile_Sprite__Home__Furniture__B _home_Furniture_B;

	public Tile_Sprite__Home__Object _home_Object;

	public Tile_Sprite__Home__Kitchen _home_Kitchen;

	public Tile_Sprite__Home__Toilet _home_Toilet;

	public Tile_Sprite__Home__Entrance _home_Entrance;

	public Tile_Sprite__Home__Garden _home_Garden;

	public Tile_Sprite__Home__Other _home_Other;
	// ..
	public Tile_Sprite__Park _park;

	public Tile_Sprite__Street _street;

	public Tile_Sprite__Vehicle _vehicle;

	public Tile_Sprite__School _school;

	public Tile_Sprite__Restaurant _restaurant;

	public Tile_Sprite__Food _food;

	public Tile_Sprite__Drink _drink;

	public Tile_Sprite__Shop__Toy _shop_Toy;

	public Tile_Sprite__Office _office;

	public Tile_Sprite__Workshop _workshop;

	public Tile_Sprite__Factory _factory;

	public Tile_Sprite__Stage _stage;
	// ..
	public Tile_Sprite__Japanese__Frame _japanese_Frame;

	public Tile_Sprite__Japanese__Object _japanese_Object;

	public Tile_Sprite__Candy_Land _candy_Land;

	public Tile_Sprite__Fantasy _fantasy;

	public Tile_Sprite__Digital _digital;

	public Tile_Sprite__Other _other;

	public Tile_Sprite__Tourist_Train _tourist_Train;

	public Tile_Sprite__Special _special;

	public Tile_Sprite__Block _block;
	// ..
	public Tile_Sprite__Color color;

	/// <summary>
	/// Last handler in the _Set dispatch chain, for ids whose slot type is text string.
	/// </summary>
	public Tile_Sprite__Text__String _text_String;

	/// <summary>
	/// Scratch state shared by every drawing helper in this class and by the handlers that call
	/// back into it; each _Set replaces sprite_Names and, for tiles with a depth, the object and
	/// sprite arrays, so values here hold only for the tile currently being drawn.
	/// </summary>
	public Tp tp = new Tp ();

	/// <summary>
	/// Plain field bag with no behaviour; its fields hold the sprite targets, counters, slot
	/// indices, neighbour flags and temporary geometry of the current draw.
	/// </summary>
	public class Tp
	{
		/// <summary>
		/// Game objects of the prefab layer selected by Set_Sprite; index k here belongs with
		/// sprites[k] and sprite_Names[k].
		/// </summary>
		public GameObject[] objs;

		/// <summary>
		/// Sprites of the same layer; Tile_Reset_Multi resets no more entries than objs has, and
		/// the range colour helpers skip indices past this length.
		/// </summary>
		public UISprite[] sprites;

		/// <summary>
		/// Holder of the string label for string-type tiles, set by Set_Sprite in place of objs and
		/// sprites.
		/// </summary>
		public GameObject obj;

		public UILabel label;



		public Color _color;
		// ..
		public int step;

		public int step_2;

		public int step_Max;
		// ..
		public int id;

		public int id_1;
		public int id_2;
		// ..
		public int x;

		public int y;
		// ..
		public int y_Top;

		public int y_Bottom;
		// ..
		public int joint;
		// ..
		public int base_Top;

		public int base_Bottom;
		// ..
		public int slope_Left;

		public int slope_Right;



		/// <summary>
		/// Names for each sprite, sized per draw: one entry in _Set, Number entries in
		/// Tile_Reset_Multi; _Sprites_Color uses its length as the default end of the range.
		/// </summary>
		public string[] sprite_Names;

		/// <summary>
		/// Slot index of the left neighbour flag in term or term_2, assigned by the Same_Slot
		/// methods before the Check_Same methods write through it.
		/// </summary>
		public int x_Left;

		/// <summary>
		/// Slot index of the right neighbour flag, assigned and used the same way as x_Left.
		/// </summary>
		public int x_Right;

		/// <summary>
		/// Neighbour flags written by the Check_Same methods; those only ever set flags true, so
		/// Same_Container must allocate a fresh array per tile or the previous tile's results
		/// remain.
		/// </summary>
		public bool[] term;
		// ..
		public bool[,] term_2;

		public bool is_Joint;

		/// <summary>
		/// Middle column index into term_2, set only by Same_Slot_Ninebox.
		/// </summary>
		public int x_Middle;

		public int y_Middle;



		public int remain;
		// ..
		public float angle;

		/// <summary>
		/// Progress fraction computed by Sprite_Loop from Step and Step_Max.
		/// </summary>
		public float ratio;

		/// <summary>
		/// Width or height of the first loop sprite, depending on the fill direction passed to
		/// Sprite_Loop.
		/// </summary>
		public float size;
		// ..
		public int i;

		public int j;
		// ..
		public float scale_X;

		/// <summary>
		/// Together with scale_X, the size-dependent factor computed by Tile_Reset before it is
		/// multiplied by the tile's own scale.
		/// </summary>
		public float scale_Y;
		// ..
		public int shadow_Depth;
		// ..
		public float shadow_Float;
		// ..
		public Loop loop = new Loop ();

		/// <summary>
		/// Neighbour column indices after horizontal wrap-around, filled by the Check_Same_*_Loop
		/// methods so that the checks, and any caller, can read the wrapped column.
		/// </summary>
		public class Loop
		{
			public int x;
			// ..
			public X_Left x_Left = new X_Left ();

			public X_Right x_Right = new X_Right ();

			public class X_Left
			{
				/// <summary>
				/// Receives X - 1 after wrapping in Check_Same_Left_Loop.
				/// </summary>
				public int _1;
				// ..
				public int _2;
			}

			public class X_Right
			{
				/// <summary>
				/// Receives X + 1 after wrapping in Check_Same_Right_Loop.
				/// </summary>
				public int _1;
				// ..
				public int _2;
			}
		}
	}

	/// <summary>
	/// Sizing settings for tiles; scale_Offset feeds the scale computed in Tile_Reset.
	/// </summary>
	public Sprite sprite = new Sprite ();

	public class Sprite
	{
		/// <summary>
		/// Extra size added in Tile_Reset, divided by the tile's width or height, so every sprite
		/// grows by the same absolute amount whatever its size; 0 leaves only the tile's own scale.
		/// </summary>
		public float scale_Offset;
		// ..
		public _Scale_Offset _scale_Offset = new _Scale_Offset ();

		public class _Scale_Offset
		{
			public float standard;
			// ..
			public readonly float zoom = 0.015f;
		}

		public int string_Position_Y_Offset = -1;
	}



	// Game.unity/Tile_Sprite

	public _Sound _sound = new _Sound ();

	/// <summary>
	/// Groups one is_Active flag for each of three sound sources; each flag starts false.
	/// </summary>
	public class _Sound
	{
		// Game.unity/Tile_Sprite/Sound

		public Clock_Pendulum clock_Pendulum = new Clock_Pendulum ();

		public class Clock_Pendulum
		{
			public bool is_Active;
		}

		public Gear gear = new Gear ();

		public class Gear
		{
			public bool is_Active;
		}

		public Fire fire = new Fire ();

		public class Fire
		{
			public bool is_Active;
		}
	}

	public GameObject[] init_Objs;

	public UISprite[] init_Sprites;

	public GameObject init_Object;

	public UILabel init_Label;

	/// <summary>
	/// Prepares the subcomponents that need setup, in this order: animation, effect, nature
	/// elements, home entrance, park and tourist train; the other handlers receive no setup call
	/// here.
	/// </summary>
	public void Init ()
	{
		animation.Init ();

		effect.Init ();



		_nature_Element.Init ();
		// ..

		_home_Entrance.Init ();

		_park.Init ();
		// ..
		_tourist_Train.Init_Tourist_Train ();
	}



	/// <summary>
	/// Draws world tile (X, Y, Depth) into display cell (I, J). Nothing happens when I, J lies
	/// outside the display. Otherwise it prepares tp with a single sprite name from the tile table,
	/// activates the cell object, loads the prefab layer, sizes and colours by tile type, and lets
	/// at most one category handler finish the drawing; if no slot type matches, sprite 0 is simply
	/// refreshed with its plain name.
	/// </summary>
	public void _Set (Tile__Manager.Tile[ , , ] Tiles, int Depth, int X, int Y, int I, int J, bool Is_Animation = false)
	{
		// Off-screen cells are skipped entirely, including the cant-add cleanup below.
		if (mag.tile.Inside__Display (I, J)) {
			// Check Cant_Add

			Set_Check_Cant_Add (X, Y);



			// Tiles

			int id = Tiles [X, Y, Depth].id;

			// A new one-element array on each call, so names left by the previous tile's
			// multi-sprite drawing never carry over; handlers that need more names replace it
			// again through Tile_Reset_Multi.
			tp.sprite_Names = new string[1];

			// The base sprite name from the tile table goes into slot 0, where handlers may extend
			// it before refreshing.
			_Set_Sprite_Name (_Tile.tiles [id].sprite_Name);



			// Animation

			Is_Animation = false;
			// ..
			True (mag.tile.objs [I, J]);

			// Must come before the sizing and colouring below, because those act on tp.sprites or
			// tp.label, which Set_Sprite points at this cell's prefab layer.
			Set_Sprite (id, mag.tile.clss [I, J]);



			// Type

			int type = _Tile.tiles [id].type;

			if (type == _Tile.type.tile) {
				// Tile dimensions from the table are converted with TPS and applied to every
				// sprite of the layer.
				Sprites_Size (ref tp.sprites, TPS (_Tile.tiles [id].sprite.size.width), TPS (_Tile.tiles [id].sprite.size.height));



				// Only sprite 0 receives the table colour here; handlers colour any further
				// sprites themselves.
				_Sprite_Color (_Tile.tiles [id].sprite.color);
				// ..
			} else if (type == _Tile.type._string) {
				// String tiles colour and layer the label instead of sprites.
				Label_Color (ref tp.label, _Tile.tiles [id].sprite.color);

				Label_Depth (ref tp.label, _Sprite.depth.tile_String);
			}



			// Self_Slot

			// Nature
			if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.nature.element)) {
				// Slot types are tested in order, and the first match decides the handler, so an
				// id that fits several slot types is handled only by the earliest branch. Only the
				// nature element handler receives the animation flag.
				_nature_Element._Set (Tiles, Depth, X, Y, I, J, id, Is_Animation);
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.nature._object)) {
				_nature_Object._Set (Tiles, Depth, X, Y, I, J, id);
			// ..
			// Home
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.village)) {
				_village._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home.frame)) {
				_home_Frame._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home.wallpaper)) {
				_home_Wallpaper._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home.door)) {
				_home_Door._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home.window)) {
				_home_Window._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home.curtain)) {
				_home_Curtain._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home.furniture.a)) {
				_home_Furniture_A._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home.furniture.b)) {
				_home_Furniture_B._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home._object)) {
				_home_Object._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home.kitchen)) {
				_home_Kitchen._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home.toilet)) {
				_home_Toilet._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home.entrance)) {
				_home_Entrance._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home.garden)) {
				_home_Garden._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.home.other)) {
				_home_Other._Set (Tiles, Depth, X, Y, I, J, id);

			// ..
			// Park And Outdoor
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.park)) {
				_park._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.street)) {
				_street._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.school)) {
				_school._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.restaurant)) {
				_restaurant._Set (Tiles, Depth, X, Y, I, J, id);
			
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.food)) {
				_food._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.drink)) {
				_drink._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.shop.toy)) {
				_shop_Toy._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.office)) {
				_office._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.workshop)) {
				_workshop._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.factory)) {
				_factory._Set (Tiles, Depth, X, Y, I, J, id);

			// ..
			// Sight
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.stage)) {
				_stage._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.japanese.frame)) {
				_japanese_Frame._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.japanese._object)) {
				_japanese_Object._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.candy_Land)) {
				_candy_Land._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.fantasy)) {
				_fantasy._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.digital)) {
				_digital._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.other)) {
				_other._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.tourist_Train)) {
				_tourist_Train._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.special)) {
				_special._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.block)) {
				_block._Set (Tiles, Depth, X, Y, I, J, id);
			
			} else if (_Tile.Term_Slot_Type_All (id, _Tile.slot_Type.text._string)) {
				_text_String._Set (Tiles, Depth, X, Y, I, J, id);
			
			// ..
			} else {
				// Fallback for ids with no matching slot type: sprite 0 is refreshed with the
				// unmodified table name at step 0.
				_Sprite_Refresh ();
			}
		}
	}

	// ..

	void Set_Check_Cant_Add (int X, int Y)
	{
		if (cant_Add.tiles.Count > 0) {
			// Disable

			for (int i = 0; i < cant_Add.tiles.Count; i++) {
				// Matches on world X and Y, not on display coordinates.
				if (X == cant_Add.tiles [i].x && Y == cant_Add.tiles [i].y) {
					// Returning right after Disable handles only the first matching entry and
					// avoids continuing the index loop after that call.
					cant_Add.Disable (i);

					return;
				}
			}
		}
	}



	/// <summary>
	/// Points tp at the layer of Class that matches the tile's depth and prepares it. For sprite
	/// tiles it sets the atlas, keeps the front layer's sprite depths in line, resets the first
	/// object and hides the rest of the layer; for string tiles it activates and places the label
	/// holder. With a negative depth nothing is selected, and tp keeps whatever the previous call
	/// left.
	/// </summary>
	public void Set_Sprite (int Id, Tile__Prefab Class)
	{
		int depth = _Tile.tiles [Id].depth;
		// ..
		// Class.sprites = Tile___Prefab.Sprite [Ground, Collider, Back, Middle, Front]

		if (depth >= 0) {
			// The loop visits every depth index but acts only where it equals the tile's depth, so
			// it selects one layer; a depth of _Tile.depth.number or above selects none.
			for (int i = 0; i < _Tile.depth.number; i++) {
				if (i == depth) {
					int type = _Tile.tiles [Id].type;



					if (type == _Tile.type.tile) {
						// Sprites

						tp.objs = Class.objs [ i];

						// tp.objs and tp.sprites now refer to the prefab's own arrays, so later
						// helpers that change tp.sprites change this cell's sprites directly.
						tp.sprites = Class.sprites [ i];



						// Altas

						if (i < _Tile.depth.collider) {
							// The atlas is applied only for layers below the collider index, and
							// only when the tile's atlas number is within the atlas table;
							// otherwise the sprites keep their current atlas.
							int altas = _Tile.tiles [Id].altas;

							if (_Tile.altas.Length > altas) {
								Sprites_Atlas (ref tp.sprites, _Tile.altas [altas]);
							}
						}



						// Front

						if (_Tile.tiles [Id].depth == _Tile.depth.front) {
							// Front-layer depths are rewritten from the configured table only when
							// sprite 0's depth differs from its configured value, so an unchanged
							// layer is left alone.
							if (Class.sprites [ _Tile.depth.front] [ 0].depth != _Sprite.depth.tiles [ _Tile.depth.front] [ 0]) {
								Sprites_Depth (ref Class.sprites [ _Tile.depth.front], _Sprite.depth.tiles [ _Tile.depth.front]);
							}
						}



						// Reset

						Tile_Reset (tp.objs [ 0], tp.sprites [ 0], Id);

						// Objects after the first are not deactivated; any that are active are
						// made fully transparent, so sprites left from a previous multi-sprite
						// tile stay invisible unless a handler shows them again.
						for (int j = 1; j < tp.objs.Length; j++) {
							if (tp.objs [ j].active) {
								Sprite_Alpha (ref tp.sprites [ j], 0);
							}
						}
						// ..
					} else if (type == _Tile.type._string) {
						// String tiles use the prefab's single label holder; tp.objs and
						// tp.sprites are left unchanged in this branch.
						tp.obj = Class.string_Obj;

						tp.label = Class.string_Label;
						// ..
						Active (tp.obj);
						// ..
						PosSet (tp.obj, TPS (_Tile.tiles [Id].sprite.position.x), TPS (_Tile.tiles [Id].sprite.position.y));

						// Unlike Tile_Reset, only position and angle are applied; no scale or
						// sprite type is set on the label holder.
						AngleSet (tp.obj, _Tile.tiles [Id].sprite.angle);
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns one layer object to the tile table's defaults: active, filled or simple sprite type,
	/// no flip, table position and angle, and a scale that adds sprite.scale_Offset to the table
	/// size. It also leaves the computed factors in tp.scale_X and tp.scale_Y.
	/// </summary>
	void Tile_Reset (GameObject Object, UISprite Sprite, int Id)
	{
		Active (Object);



		// Sprite

		if (_Tile.tiles [Id].sprite.type == _Tile.sprite_Type.filled) {
			// Only the filled sprite type maps to Filled; every other table value maps to Simple.
			Sprite_Type (ref Sprite, UIBasicSprite.Type.Filled);
		} else {
			Sprite_Type (ref Sprite, UIBasicSprite.Type.Simple);
		}

		// Clears any flip a previous tile left on this reused sprite.
		Sprite_Fill (ref Sprite, UIBasicSprite.Flip.Nothing);



		// Position

		PosSet (Object, TPS (_Tile.tiles [Id].sprite.position.x), TPS (_Tile.tiles [Id].sprite.position.y));



		// Angle

		if (Object.transform.localEulerAngles.z != _Tile.tiles [Id].sprite.angle) {
			// Rotation is written only when the z angle differs, keeping the existing x and y
			// angles, and the sprite is refreshed only in that case.
			Object.transform.localEulerAngles = new Vector3 (AngleX (Object), AngleY (Object), _Tile.tiles [Id].sprite.angle);



			Sprite_Refresh (ref Sprite);
		}



		// Scale

		Set (ref tp.scale_X, 1 + sprite.scale_Offset / _Tile.tiles [Id].sprite.size.width);

		// Example: scale_Offset 2 and a 100 by 50 tile give scale_X 1.02 and scale_Y 1.04, so each
		// side grows by 2 units before the table scale is applied.
		Set (ref tp.scale_Y, 1 + sprite.scale_Offset / _Tile.tiles [Id].sprite.size.height);



		// The final scale multiplies the offset factor by the tile's own scale on each axis.
		ScaleSetXY (Object, tp.scale_X * _Tile.tiles [Id].sprite.scale.x, tp.scale_Y * _Tile.tiles [Id].sprite.scale.y);
	}

	/// <summary>
	/// Prepares Number sprites of the current layer for one id: a fresh name array of that size,
	/// optionally filled with Sprite_Name and given depth suffixes, then a Tile_Reset for each
	/// object. When the layer has fewer objects than Number, resetting stops at the last object,
	/// but the name array keeps Number entries.
	/// </summary>
	public void Tile_Reset_Multi (int Id, int Number, string Sprite_Name = "", bool Is_Sprite_Name_Depth = false)
	{
		// Replaces the array that _Set created, so this must run before any name edits for the
		// tile.
		tp.sprite_Names = new string[Number];

		// An empty Sprite_Name leaves the entries null; C# string concatenation treats null as
		// empty, so the depth suffixes below still produce plain suffix names.
		if (Sprite_Name != string.Empty) {
			Sets (ref tp.sprite_Names, Sprite_Name);
		}

		// Suffixes are added only when Number is 2, 3 or 4, as Sprite_Multi_Depth handles no other
		// counts.
		if (Is_Sprite_Name_Depth) {
			Sprite_Multi_Depth (Number);
		}



		for (int i = 0; i < Number; i++) {
			// Stops at the first index past the layer's objects; the remaining names are kept, but
			// they have no reset sprite.
			if (i < tp.objs.Length) {
				Tile_Reset (tp.objs [ i], tp.sprites [ i], Id);
			} else {
				return;
			}
		}
	}



	// Sprite

	public void Sprite_Set_Horizontal (Tile__Manager.Tile[ , , ] Tiles, int Depth, int X, int Y, int I, int J, int Id, int Step = 0)
	{
		// Draws a tile that joins the same id on its left and right: two flags are created, slot
		// indices assigned, neighbours compared with horizontal wrap, the name module's
		// Direction_Horizontal runs, and sprite 0 is refreshed at Step.
		Same_Container (2);



		// Slot indices must be assigned after the container is created and before
		// Check_Same_Horizontal writes through them.
		Same_Slot_Horizontal ();

		Check_Same_Horizontal (Tiles, Depth, X, Y, I, J, Id);



		// Direction

		name.Direction_Horizontal ();



		// Only sprite 0 is refreshed, with the name as the steps above left it.
		_Sprite_Refresh (Step);
	}

	/// <summary>
	/// Vertical counterpart of Sprite_Set_Horizontal: the flags describe the tiles directly above
	/// and below, and a row outside the world counts as not the same.
	/// </summary>
	public void Sprite_Set_Vertical (Tile__Manager.Tile[ , , ] Tiles, int Depth, int X, int Y, int I, int J, int Id, int Step = 0)
	{
		Same_Container (2);



		Same_Slot_Vertical ();

		Check_Same_Vertical (Tiles, Depth, X, Y, I, J, Id);



		// Direction

		name.Direction_Vertical ();



		_Sprite_Refresh (Step);
	}



	/// <summary>
	/// Multi-sprite drawing without neighbour logic; Depth is the number of sprites, passed to
	/// Tile_Reset_Multi, and every sprite is refreshed at Step after its depth suffix is added.
	/// </summary>
	public void Sprite_Multi (int Id, int Depth, string Sprite_Name, int Step = 0)
	{
		Tile_Reset_Multi (Id, Depth, Sprite_Name, true);



		_Sprites_Refresh (Step);
	}

	/// <summary>
	/// Appends layer suffixes to consecutive names starting at index 0. Example with Depth 3 and
	/// base name n: the names become n plus str_Back, n plus str_Middle and n plus str_Front. Any
	/// Depth other than 2, 3 or 4 leaves the names unchanged.
	/// </summary>
	public void Sprite_Multi_Depth (int Depth)
	{
		int index = 0;

		if (Depth == 2) {
			tp.sprite_Names [ index] += str_Back;
			// ..
			index++;

			tp.sprite_Names [ index] += str_Front;
			// ..
			index++;
		} else if (Depth == 3) {
			tp.sprite_Names [ index] += str_Back;
			// ..
			index++;

			tp.sprite_Names [ index] += str_Middle;
			// ..
			index++;

			tp.sprite_Names [ index] += str_Front;
			// ..
			index++;
		} else if (Depth == 4) {
			// Four sprites take two-part suffixes in the order back-back, back-front, front-back,
			// front-front.
			tp.sprite_Names [ index] += str_Back + str_Back;
			// ..
			index++;

			tp.sprite_Names [ index] += str_Back + str_Front;
			// ..
			index++;

			tp.sprite_Names [ index] += str_Front + str_Back;
			// ..
			index++;

			tp.sprite_Names [ index] += str_Front + str_Front;
			// ..
			index++;
		}
	}



	/// <summary>
	/// Like Sprite_Multi, but the name module's Joints step runs between the reset and the refresh,
	/// so whatever it writes into tp is in place before the sprites are drawn.
	/// </summary>
	public void Sprite_Multi_Joint (int Id, int Depth, string Sprite_Name, int Step = 0)
	{
		Tile_Reset_Multi (Id, Depth, Sprite_Name, true);



		name.Joints ();



		_Sprites_Refresh (Step);
	}

	/// <summary>
	/// Same sequence, with Directions_Horizontal between the reset and the refresh.
	/// </summary>
	public void Sprite_Multi_Horizontal (int Id, int Depth, string Sprite_Name, int Step = 0)
	{
		Tile_Reset_Multi (Id, Depth, Sprite_Name, true);



		name.Directions_Horizontal ();



		_Sprites_Refresh (Step);
	}

	/// <summary>
	/// Same sequence, with Directions_Vertical between the reset and the refresh.
	/// </summary>
	public void Sprite_Multi_Vertical (int Id, int Depth, string Sprite_Name, int Step = 0)
	{
		Tile_Reset_Multi (Id, Depth, Sprite_Name, true);



		name.Directions_Vertical ();



		_Sprites_Refresh (Step);
	}

	/// <summary>
	/// Same sequence, with Nineboxs called with false between the reset and the refresh.
	/// </summary>
	public void Sprite_Multi_Ninebox (int Id, int Depth, string Sprite_Name, int Step = 0)
	{
		Tile_Reset_Multi (Id, Depth, Sprite_Name, true);



		// False

		name.Nineboxs (false);



		_Sprites_Refresh (Step);
	}



	/// <summary>
	/// Colours sprite Start with one colour; the overloads below colour two, three or four
	/// consecutive sprites from Start. These overloads index tp.sprites directly, so Start plus the
	/// count must fit within the array.
	/// </summary>
	public void _Sprite_Color (Color Color_1, int Start = 0)
	{
		Sprite_Color (ref tp.sprites [ Start + 0], Color_1);
	}

	/// <summary>
	/// Example: Start 2 colours sprites 2 and 3.
	/// </summary>
	public void _Sprite_Color (Color Color_1, Color Color_2, int Start = 0)
	{
		int index = 0;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_1);
		// ..
		index++;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_2);
		// ..
		index++;
	}

	public void _Sprite_Color (Color Color_1, Color Color_2, Color Color_3, int Start = 0)
	{
		int index = 0;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_1);
		// ..
		index++;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_2);
		// ..
		index++;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_3);
		// ..
		index++;
	}

	public void _Sprite_Color (Color Color_1, Color Color_2, Color Color_3, Color Color_4, int Start = 0)
	{
		int index = 0;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_1);
		// ..
		index++;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_2);
		// ..
		index++;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_3);
		// ..
		index++;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_4);
		// ..
		index++;
	}

	/// <summary>
	/// The float overloads pass a single number to Sprite_Color instead of a Color and otherwise
	/// index exactly like the Color overloads.
	/// </summary>
	public void _Sprite_Color (float Color_1, int Start = 0)
	{
		Sprite_Color (ref tp.sprites [ Start + 0], Color_1);
	}

	public void _Sprite_Color (float Color_1, float Color_2, int Start = 0)
	{
		int index = 0;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_1);
		// ..
		index++;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_2);
		// ..
		index++;
	}

	public void _Sprite_Color (float Color_1, float Color_2, float Color_3, int Start = 0)
	{
		int index = 0;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_1);
		// ..
		index++;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_2);
		// ..
		index++;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_3);
		// ..
		index++;
	}

	public void _Sprite_Color (float Color_1, float Color_2, float Color_3, float Color_4, int Start = 0)
	{
		int index = 0;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_1);
		// ..
		index++;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_2);
		// ..
		index++;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_3);
		// ..
		index++;
		// ..
		Sprite_Color (ref tp.sprites [ Start + index], Color_4);
		// ..
		index++;
	}



	/// <summary>
	/// Colours a range of sprites, from Start up to and including End, or to the end of the name
	/// array when End is 0. Indices not present in both tp.sprite_Names and tp.sprites are skipped,
	/// so an overlong range never indexes past either array.
	/// </summary>
	public void _Sprites_Color (Color Color_, int Start = 0, int End = 0)
	{
		int end = _Sprites_Color_End (End);
		// ..
		for (int i = Start; i < end; i++) {
			if (Term_Sprites_Color (i)) {
				Sprite_Color (ref tp.sprites [ i], Color_);
			}
		}
	}

	/// <summary>
	/// Same range rules, with a float value.
	/// </summary>
	public void _Sprites_Color (float Color_, int Start = 0, int End = 0)
	{
		int end = _Sprites_Color_End (End);
		// ..
		for (int i = Start; i < end; i++) {
			if (Term_Sprites_Color (i)) {
				Sprite_Color (ref tp.sprites [ i], Color_);
			}
		}
	}

	/// <summary>
	/// Turns End into an exclusive loop bound. Example: End 3 gives 4, so sprites up to index 3 are
	/// coloured; End 0 gives the name count, so 0 cannot mean only sprite 0.
	/// </summary>
	int _Sprites_Color_End (int End)
	{
		int result = 0;
		// ..
		if (End == 0) {
			result = tp.sprite_Names.Length;
		} else {
			result = End + 1;
		}
		// ..
		return result;
	}

	/// <summary>
	/// True only when Id is a valid index into both the name array and the sprite array.
	/// </summary>
	bool Term_Sprites_Color (int Id)
	{
		if (tp.sprite_Names.Length > Id && tp.sprites.Length > Id) {
			return true;
		}
		// ..
		return false;
	}



	/// <summary>
	/// Allocates a fresh flag array of Number entries, all false; since the neighbour checks only
	/// set flags true, this per-tile reset is what clears them.
	/// </summary>
	public void Same_Container (int Number)
	{
		tp.term = new bool[ Number];

		Falses (ref tp.term);
	}

	/// <summary>
	/// Three-by-three flag grid for ninebox checks, indexed by column slot then row slot; every
	/// entry starts false, and Check_Same_Ninebox never sets the centre.
	/// </summary>
	public void Same_Container_Ninebox ()
	{
		tp.term_2 = new bool [ 3, 3];

		for (int i = 0; i < tp.term_2.GetLength (0); i++) {
			for (int j = 0; j < tp.term_2.GetLength (1); j++) {
				False (ref tp.term_2 [ i, j]);
			}
		}
	}



	/// <summary>
	/// Assigns slot indices for top, bottom, left and right from one counter that starts at -1, so
	/// each flag gets its own position in a four-entry tp.term.
	/// </summary>
	public void Same_Slot_Omni ()
	{
		int _ = -1;

		Order (ref _, ref tp.y_Top);
		Order (ref _, ref tp.y_Bottom);
		Order (ref _, ref tp.x_Left);
		Order (ref _, ref tp.x_Right);
	}

	/// <summary>
	/// Same scheme for left and right only, matching a two-entry tp.term.
	/// </summary>
	public void Same_Slot_Horizontal ()
	{
		int _ = -1;

		Order (ref _, ref tp.x_Left);
		Order (ref _, ref tp.x_Right);
	}

	/// <summary>
	/// Same scheme for top and bottom only.
	/// </summary>
	public void Same_Slot_Vertical ()
	{
		int _ = -1;

		Order (ref _, ref tp.y_Top);
		Order (ref _, ref tp.y_Bottom);
	}

	/// <summary>
	/// Columns and rows are numbered separately, each from a counter at -1, because they index the
	/// two dimensions of term_2.
	/// </summary>
	public void Same_Slot_Ninebox ()
	{
		int _ = -1;
		Order (ref _, ref tp.x_Left);
		Order (ref _, ref tp.x_Middle);
		Order (ref _, ref tp.x_Right);

		// The counter restarts so that rows use the same index range as columns.
		_ = -1;
		Order (ref _, ref tp.y_Top);
		Order (ref _, ref tp.y_Middle);
		Order (ref _, ref tp.y_Bottom);
	}



	/// <summary>
	/// Runs the four single-direction checks; tp.term and the four slot indices must already exist,
	/// for example from Same_Container(4) and Same_Slot_Omni.
	/// </summary>
	public void Check_Same_Omni (Tile__Manager.Tile[ , , ] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// Top

		Check_Same_Top (Tiles, Depth, X, Y, I, J, Id);



		// Bottom

		Check_Same_Bottom (Tiles, Depth, X, Y, I, J, Id);



		// Left

		Check_Same_Left (Tiles, Depth, X, Y, I, J, Id);



		// Right

		Check_Same_Right (Tiles, Depth, X, Y, I, J, Id);
	}

	public void Check_Same_Horizontal (Tile__Manager.Tile[ , , ] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// Left

		Check_Same_Left (Tiles, Depth, X, Y, I, J, Id);



		// Right

		Check_Same_Right (Tiles, Depth, X, Y, I, J, Id);
	}

	/// <summary>
	/// Computes both wrapped neighbour columns without comparing tiles; Check_Same_Ninebox uses
	/// this to get the columns it then reads.
	/// </summary>
	public void Check_Same_Horizontal_Loop (int X)
	{
		// Left

		Check_Same_Left_Loop (X);



		// Right

		Check_Same_Right_Loop (X);
	}

	/// <summary>
	/// Stores X + Offset in Value and passes it through Loop with the world width, for callers that
	/// need a column further away than one.
	/// </summary>
	public void Horizontal__Loop (ref int Value, int X, int Offset)
	{
		Set (ref Value, X + Offset);
		// ..
		Loop (ref Value, mag.tile.world_Size.width);
	}

	public void Check_Same_Vertical (Tile__Manager.Tile[ , , ] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// Top

		Check_Same_Top (Tiles, Depth, X, Y, I, J, Id);



		// Bottom

		Check_Same_Bottom (Tiles, Depth, X, Y, I, J, Id);
	}

	// ..


	public void Check_Same_Left (Tile__Manager.Tile[ , , ] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// The left column comes from the wrapped index, and Tiles is indexed with it directly,
		// with no further bounds test; the row stays Y.
		Check_Same_Left_Loop (X);



		// Check

		if (Tiles [ tp.loop.x_Left._1, Y, Depth].id == Id) {
			// A match sets the flag true; a mismatch leaves the flag as it was.
			True (ref tp.term [ tp.x_Left]);
		}
	}

	/// <summary>
	/// Writes X - 1 into tp.loop.x_Left._1 and passes it through Loop with the world width, so the
	/// column index used for the left neighbour stays within the world width.
	/// </summary>
	public void Check_Same_Left_Loop (int X)
	{
		Set (ref tp.loop.x_Left._1, X - 1);
		// ..
		Loop (ref tp.loop.x_Left._1, mag.tile.world_Size.width);
	}

	/// <summary>
	/// Mirror of Check_Same_Left, using X + 1 and the right flag slot.
	/// </summary>
	public void Check_Same_Right (Tile__Manager.Tile[ , , ] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		Check_Same_Right_Loop (X);



		// Check

		if (Tiles [ tp.loop.x_Right._1, Y, Depth].id == Id) {
			True (ref tp.term [ tp.x_Right]);
		}
	}

	/// <summary>
	/// Mirror of Check_Same_Left_Loop, for X + 1.
	/// </summary>
	public void Check_Same_Right_Loop (int X)
	{
		Set (ref tp.loop.x_Right._1, X + 1);
		// ..
		Loop (ref tp.loop.x_Right._1, mag.tile.world_Size.width);
	}

	// ..


	public void Check_Same_Top (Tile__Manager.Tile[ , , ] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// Top is the row above, Y + 1; unlike columns, rows do not wrap, and a row outside the
		// world leaves the flag false.
		int y = Y + 1;

		if (mag.tile.Inside__World__Y (y)) {
			if (Tiles [ X, y, Depth].id == Id) {
				True (ref tp.term [ tp.y_Top]);
			}
		}
	}

	public void Check_Same_Bottom (Tile__Manager.Tile[ , , ] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// The bottom row, Y - 1, is compared only while it is inside the world; otherwise the flag
		// stays false.
		int y = Y - 1;

		if (mag.tile.Inside__World__Y (y)) {
			if (Tiles [X, y, Depth].id == Id) {
				True (ref tp.term [ tp.y_Bottom]);
			}
		}
	}

	// ..


	public void Check_Same_Ninebox (Tile__Manager.Tile[ , , ] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// The wrapped left and right columns are computed once and reused for all three rows.
		Check_Same_Horizontal_Loop (X);
		// ..
		if (mag.tile.Inside__World__Y (Y + 1)) {
			// Top row, Y + 1: the left, centre and right cells are compared only when the row is
			// inside the world.
			if (Tiles [ tp.loop.x_Left._1, Y + 1, Depth].id == Id) {
				True (ref tp.term_2 [ tp.x_Left, tp.y_Top]);
			}
			// ..
			if (Tiles [ X, Y + 1, Depth].id == Id) {
				True (ref tp.term_2 [ tp.x_Middle, tp.y_Top]);
			}
			// ..
			if (Tiles [ tp.loop.x_Right._1, Y + 1, Depth].id == Id) {
				True (ref tp.term_2 [ tp.x_Right, tp.y_Top]);
			}
		}
		// ..
		if (mag.tile.Inside__World__Y (Y - 1)) {
			// Bottom row, Y - 1, with the same bounds rule.
			if (Tiles [ tp.loop.x_Left._1, Y - 1, Depth].id == Id) {
				True (ref tp.term_2 [ tp.x_Left, tp.y_Bottom]);
			}
			// ..
			if (Tiles [ X, Y - 1, Depth].id == Id) {
				True (ref tp.term_2 [ tp.x_Middle, tp.y_Bottom]);
			}
			// ..
			if (Tiles [ tp.loop.x_Right._1, Y - 1, Depth].id == Id) {
				True (ref tp.term_2 [ tp.x_Right, tp.y_Bottom]);
			}
		}
		// ..
		if (Tiles [ tp.loop.x_Left._1, Y, Depth].id == Id) {
			// The tile's own row needs no bounds test; only its left and right cells are compared,
			// never the centre.
			True (ref tp.term_2 [ tp.x_Left, tp.y_Middle]);
		}
		// ..
		if (Tiles [ tp.loop.x_Right._1, Y, Depth].id == Id) {
			True (ref tp.term_2 [ tp.x_Right, tp.y_Middle]);
		}
	}



	// Set

	public bool Term_Sprite_Set_Type (int Id)
	{
		// Overload for callers that do not need the array flag: the flag starts true and is
		// discarded, and the result of the ref overload is returned.
		bool is_Array = true;
		// ..
		return Term_Sprite_Set_Type (ref is_Array, Id);
	}

	/// <summary>
	/// Finds the first per-item test that accepts Id, calls the matching slot method and returns
	/// true; false means no test matched. Some groups are entered by slot type, but the feces,
	/// wallpaper, toilet, vehicle, stage, fantasy, digital, other, special and block tests sit in
	/// branches with no slot-type check, so they are tried for any id that reaches them, and
	/// earlier tests take precedence. Is_Array is cleared only for the coat hanger line and empty
	/// cases.
	/// </summary>
	public bool Term_Sprite_Set_Type (ref bool Is_Array, int Id)
	{
		// Nature

		// Element

		if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.nature.element)) {
			// Tree

			if (_nature_Element._tree.Term (Id)) {
				// An id of the nature element slot type that passes none of these tests skips
				// every later group and ends with false.
				_nature_Element.Tree__Slot (Id);
				// ..
				return true;
			}
			// ..

			// Wood A

			if (_nature_Element.Term__Wood_A__Single (Id)) {
				_nature_Element.Wood_A__Single__Slot (Id);
				// ..
				return true;
			}
			// ..
			if (_nature_Element.Term__Wood_A__Double (Id)) {
				_nature_Element.Wood_A__Double__Slot (Id);
				// ..
				return true;
			}
			// ..

			// Grass

			if (_nature_Element.Term__Grass (Id)) {
				_nature_Element.Grass (Id);
				// ..
				return true;
			}
			// ..

			// Fire

			if (_nature_Element.Term__Fire (Id)) {
				_nature_Element.Fire__Slot (Id);
				// ..
				return true;
			}
			// ..
		} else {
			// Object

			// Feces

			if (_nature_Object.Term__Feces__Combine (Id)) {
				// The feces combine test runs for every id outside the nature element slot type,
				// before the animal and all other groups.
				_nature_Object.Feces__Combine__Slot (Id);
				// ..
				return true;
			}
			// ..
			// Animal

			if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.nature.animal)) {
				// Sparrow

				if (_nature_Animal.Term__Sparrow (Id)) {
					_nature_Animal.Sparrow (Id);
					// ..
					return true;
				}
				// ..
				// Fish

				if (_nature_Animal.Term__Fish (Id)) {
					_nature_Animal.Fish (Id);
					// ..
					return true;
				}
				// ..
				// Turtle

				if (_nature_Animal.Term__Turtle (Id)) {
					_nature_Animal.Turtle (Id);
					// ..
					return true;
				}
				// ..
				// Crab

				if (_nature_Animal.Term__Crab (Id)) {
					_nature_Animal.Crab (Id);
					// ..
					return true;
				}
				// ..
			}
			// ..

			// Village

			else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.village)) {
				// Straw_Block

				if (_village.Term__Straw_Block (Id)) {
					_village.Straw_Block__Slot (Id);
					// ..
					return true;
				}
				// ..

				// Campfire
				if (_village.Term__Campfire (Id)) {
					_village.Campfire__Slot (Id);
					// ..
					return true;
				}
				// ..
				// Torch

				if (_village.Term__Torch__Fire (Id)) {
					_village.Torch__Slot (Id);
					// ..
					return true;
				}
				// ..
			}
			// ..

			// Home

			// Frame

			else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.frame)) {
				// Tile

				// Floor

				if (_home_Frame.Term__Tile__Floor__Top (Id)) {
					_home_Frame.Tile__Floor__Top__Slot (Id);
					// ..
					return true;
				}
				// ..
				if (_home_Frame.Term__Tile__Floor__Bottom (Id)) {
					_home_Frame.Tile__Floor__Bottom__Slot (Id);
					// ..
					return true;
				}
				// ..
				if (_home_Frame.Term__Tile__Floor__Slope__Left (Id)) {
					_home_Frame.Tile__Floor__Slope__Left__Slot (Id);
					// ..
					return true;
				}
				// ..
				if (_home_Frame.Term__Tile__Floor__Slope__Right (Id)) {
					_home_Frame.Tile__Floor__Slope__Right__Slot (Id);
					// ..
					return true;
				}
				// ..

				// Horizontal

				if (_home_Frame.Term__Tile__Horizontal__Plane (Id)) {
					_home_Frame.Tile__Horizontal__Plane__Slot (Id);
					// ..
					return true;
				}
				// ..
				if (_home_Frame.Term__Tile__Horizontal__Slope__Left (Id)) {
					_home_Frame.Tile__Horizontal__Slope__Left__Slot (Id);
					// ..
					return true;
				}
				// ..
				if (_home_Frame.Term__Tile__Horizontal__Slope__Right (Id)) {
					_home_Frame.Tile__Horizontal__Slope__Right__Slot (Id);
					// ..
					return true;
				}
				// ..

				// Vertical

				if (_home_Frame.Term__Tile__Vertical (Id)) {
					_home_Frame.Tile__Vertical__Slot (Id);
					// ..
					return true;
				}
				// ..

				// Two

				// Horizontal
				if (_home_Frame.Term__Tile__Two__Horizontal (Id)) {
					_home_Frame.Tile__Two__Horizontal__Slot (Id);
					// ..
					return true;
				}
				// ..
				// Vertical

				if (_home_Frame.Term__Tile__Two__Vertical (Id)) {
					_home_Frame.Tile__Two__Vertical__Slot (Id);
					// ..
					return true;
				}
				// ..

				if (_home_Frame.Term__Tile__Four (Id)) {
					_home_Frame.Tile__Four (Id);
					// ..
					return true;
				}
				// ..

				if (_home_Frame.Term__Tile__Square (Id)) {
					_home_Frame.Tile__Square (Id);
					// ..
					return true;
				}
				// ..
			}
			// ..

			// Wallpaper

			else {
				// Wallpaper

				if (_home_Wallpaper.Term__Wallpaper (Id)) {
					// Wallpaper is tested with its own if, and Batten starts the else-if chain
					// through door, window, curtain, furniture, object and kitchen, so only ids
					// failing Batten reach those slot-type branches.
					_home_Wallpaper.Wallpaper (Id);
					// ..
					return true;
				}
				// ..
				// Batten

				if (_home_Wallpaper.Term__Batten (Id)) {
					_home_Wallpaper.Batten__Slot (Id);
					// ..
					return true;
				}
				// ..



				// Door

				else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.door)) {
					if (_home_Door.Term__Door__Bell (Id)) {
						_home_Door.Door__Bell (Id);
						// ..
						return true;
						// ..
					} else if (_home_Door.Term__Door__Standard (Id)) {
						_home_Door.Door__Standard__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Door.Term__Door__Small (Id)) {
						_home_Door.Door__Small__Slot (Id);
						// ..
						return true;
						// ..
					}
				}
				// ..

				// Window

				else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.window)) {
					// Glass

					// Border

					// Plane

					if (_home_Window.Term__Glass__Border__Plane (Id)) {
						_home_Window.Glass__Border__Plane__Slot (Id);
						// ..
						return true;
					}
					// ..


					// Slope

					if (_home_Window.Term__Glass__Border__Slope__Top_Left (Id)) {
						_home_Window.Glass__Border__Slope__Top_Left__Slot (Id);
						// ..
						return true;
					}
					// ..
					if (_home_Window.Term__Glass__Border__Slope__Top_Right (Id)) {
						_home_Window.Glass__Border__Slope__Top_Right__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Window.Term__Glass__Border__Slope__Bottom_Left (Id)) {
						_home_Window.Glass__Border__Slope__Bottom_Left__Slot (Id);
						// ..
						return true;
					}
					// ..
					if (_home_Window.Term__Glass__Border__Slope__Bottom_Right (Id)) {
						_home_Window.Glass__Border__Slope__Bottom_Right__Slot (Id);
						// ..
						return true;
					}
					// ..
				}
				// ..


				// Curtain

				else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.curtain)) {
					if (_home_Curtain.Term__Curtain__Open (Id)) {
						_home_Curtain.Curtain__Open__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Curtain.Term__Curtain__Close (Id)) {
						_home_Curtain.Curtain__Close__Slot (Id);
						// ..
						return true;
						// ..
					}
				}
				// ..

				// Furniture

				// a

				else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.furniture.a)) {
					// Table

					if (_home_Furniture_A.Term__Table__Standard__One (Id)) {
						_home_Furniture_A.Table__Standard__One__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Furniture_A.Term__Table__Standard__Two (Id)) {
						_home_Furniture_A.Table__Standard__Two__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Furniture_A.Term__Table__Circle__Wood (Id)) {
						_home_Furniture_A.Table__Circle__Wood (Id);
						// ..
						return true;
						// ..
					}
					// ..
					// Chair

					if (_home_Furniture_A.Term__Chair__Standard__One (Id)) {
						_home_Furniture_A.Chair__Standard__One (Id);
						// ..
						return true;
						// ..
					} else if (_home_Furniture_A.Term__Chair__Standard__Two (Id)) {
						_home_Furniture_A.Chair__Standard__Two (Id);
						// ..
						return true;
						// ..
					} else if (_home_Furniture_A.Term__Chair__Circle (Id)) {
						_home_Furniture_A.Chair__Circle (Id);
						// ..
						return true;
					}
					// ..
					// Sofa

					if (_home_Furniture_A.Term__Sofa__Leather (Id)) {
						_home_Furniture_A.Sofa__Leather__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Furniture_A.Term__Sofa__Fabric (Id)) {
						_home_Furniture_A.Sofa__Fabric__Slot (Id);
						// ..
						return true;
						// ..
					}
				}
				// ..

				// b

				else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.furniture.b)) {
					// Bed

					if (_home_Furniture_B.Term__Bed__Side (Id)) {
						_home_Furniture_B.Bed__Side__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Furniture_B.Term__Bed__Front (Id)) {
						_home_Furniture_B.Bed__Front__Slot (Id);
						// ..
						return true;
					}
					// ..

					// Storage

					else if (_home_Furniture_B.Term__Cabinet (Id)) {
						_home_Furniture_B.Cabinet (Id);
						// ..
						return true;
						// ..
					} else if (_home_Furniture_B.Term__Bookcase (Id)) {
						_home_Furniture_B.Bookcase (Id);
						// ..
						return true;
						// ..
					} else if (_home_Furniture_B.Term__Armoire__Dressing (Id)) {
						_home_Furniture_B.Armoire__Dressing (Id);
						// ..
						return true;
						// ..
					} else if (_home_Furniture_B.Term__Armoire__Hide (Id)) {
						_home_Furniture_B.Armoire__Hide__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Furniture_B.Term__Mirror (Id)) {
						_home_Furniture_B.Mirror (Id);
						// ..
						return true;
					}
				}
				// ..

				// Object

				else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home._object)) {
					// Clock

					if (_home_Object.Term__Button__Switch (Id)) {
						_home_Object.Button__Switch__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Object.Term__Clock__Standard (Id)) {
						_home_Object.Clock__Standard__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Object.Term__Clock__Old (Id)) {
						_home_Object.Clock__Old__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Object.Term__Calendar__Day (Id)) {
						_home_Object.Calendar__Day (Id);
						// ..
						return true;
						// ..
					} else if (_home_Object.Term__Calendar__Month (Id)) {
						_home_Object.Calendar__Month (Id);
						// ..
						return true;
						// ..
					} else if (_home_Object.Term__Tissue_Box (Id)) {
						_home_Object.Tissue_Box (Id);
						// ..
						return true;
						// ..
					} else if (_home_Object.Term__Bed_Lamp (Id)) {
						_home_Object.Bed_Lamp__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Object.Term__Fan__Stand__Dynamic__Small (Id)) {
						_home_Object.Fan__Stand__Dynamic__Small__Slot (Id);
						// ..
						return true;
					}
				}
				// ..

				// Kitchen

				else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.kitchen)) {
					if (_home_Kitchen.Term__Cooker (Id)) {
						_home_Kitchen.Cooker__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Kitchen.Term__Cupboard__Bottom__Single (Id)) {
						_home_Kitchen.Cupboard__Bottom__Single__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Kitchen.Term__Cupboard__Bottom__Double (Id)) {
						_home_Kitchen.Cupboard__Bottom__Double__Slot (Id);
						// ..
						return true;
						// ..
					} else if (_home_Kitchen.Term__Refrigerator (Id)) {
						_home_Kitchen.Refrigerator (Id);
						// ..
						return true;
						// ..
					} else if (_home_Kitchen.Term__Broom__Sprite (Id)) {
						_home_Kitchen.Broom (Id);
						// ..
						return true;
						// ..
					} else if (_home_Kitchen.Term_Bin (Id)) {
						_home_Kitchen.Bin (Id);
						// ..
						return true;
						// ..
					} else if (_home_Kitchen.Term__Cupboard__Top (Id)) {
						_home_Kitchen.Cupboard__Top (Id);
						// ..
						return true;
					}
				}
				// ..

				// Toilet

				else {
					// The toilet tests run in the final else of the home chain, and the washer
					// test is followed by the else-if chain through entrance, garden, other, park
					// and street.
					if (_home_Toilet.Term__Cupboard (Id)) {
						_home_Toilet.Cupboard (Id);
						// ..
						return true;
						// ..
					} else if (_home_Toilet.Term__Washer (Id)) {
						_home_Toilet.Washer__Slot (Id);
						// ..
						return true;
					}
					// ..



					// Entrance

					else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.entrance)) {
						// Shoe_Rack

						if (_home_Entrance.Term__Shoe_Rack (Id)) {
							_home_Entrance.Shoe_Rack__Slot (Id);
							// ..
							return true;
						}
						// ..

						// Umberlla

						if (_home_Entrance.Term__Umberlla__Close (Id)) {
							_home_Entrance.Umberlla__Close (Id);
							// ..
							return true;
							// ..
						} else if (_home_Entrance.Term__Umberlla__Open (Id)) {
							_home_Entrance.Umberlla__Open (Id);
							// ..
							return true;
							// ..
						} else if (_home_Entrance.Term__Umberlla__Rack__Combine (Id)) {
							_home_Entrance.Umberlla__Rack__Combine (Id);
							// ..
							return true;
						}
					}
					// ..

					// Garden

					else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.garden)) {
						// Mailbox

						if (_home_Garden.Term__Mailbox (Id)) {
							_home_Garden.Mailbox (Id);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Potting (Id)) {
							_home_Garden.Potting__Slot (Id);
							// ..
							return true;
							// ..
						}
						// ..
						// Coat_Hanger

						if (_home_Garden.Term__Coat_Hanger__Pole (Id)) {
							_home_Garden.Coat_Hanger__Pole__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Line (Id)) {
							// The coat hanger line clears Is_Array through the ref parameter
							// before returning true, so the caller sees false there.
							_home_Garden.Coat_Hanger__Line (Id);
							// ..
							False (ref Is_Array);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Empty (Id)) {
							// The empty coat hanger also clears Is_Array; every other match leaves
							// it as the caller set it.
							_home_Garden.Coat_Hanger__Empty__Slot (Id);
							// ..
							False (ref Is_Array);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Shirt (Id)) {
							_home_Garden.Coat_Hanger__Shirt__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Trousers (Id)) {
							_home_Garden.Coat_Hanger__Trousers__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Shorts (Id)) {
							_home_Garden.Coat_Hanger__Shorts__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Dress (Id)) {
							_home_Garden.Coat_Hanger__Dress__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Overalls (Id)) {
							_home_Garden.Coat_Hanger__Overalls__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Waistcoat (Id)) {
							_home_Garden.Coat_Hanger__Waistcoat__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Panties (Id)) {
							_home_Garden.Coat_Hanger__Panties__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Bra (Id)) {
							_home_Garden.Coat_Hanger__Bra__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Socks (Id)) {
							_home_Garden.Coat_Hanger__Socks__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Towel (Id)) {
							_home_Garden.Coat_Hanger__Towel__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Garden.Term__Coat_Hanger__Quilt (Id)) {
							_home_Garden.Coat_Hanger__Quilt__Slot (Id);
							// ..
							return true;
						}
					}
					// ..

					// Other

					else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.other)) {
						// Platform

						// Stair

						if (_home_Other.Term__Platform__Stair__Left (Id)) {
							_home_Other.Platform__Stair__Left__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Other.Term__Platform__Stair__Right (Id)) {
							_home_Other.Platform__Stair__Right__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Other.Term__Platform__Stair__Front (Id)) {
							_home_Other.Platform__Stair__Front__Slot (Id);
							// ..
							return true;
							// ..
						}
						// ..
						// Standard

						if (_home_Other.Term__Platform__Standard (Id)) {
							_home_Other.Platform__Standard__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Other.Term__Platform__Front (Id)) {
							_home_Other.Platform__Front__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_home_Other.Term__Platform__Bridge (Id)) {
							_home_Other.Platform__Bridge__Slot (Id);
							// ..
							return true;
							// ..
						}
					}
					// ..



					// Park

					else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.park)) {
						// Bench

						if (_park.Term__Bench (Id)) {
							_park.Bench__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_park.Term__Bin (Id)) {
							_park.Bin (Id);
							// ..
							return true;
							// ..
						} else if (_park.Term__Lamp (Id)) {
							_park.Lamp__Slot (Id);
							// ..
							return true;
							// ..
						}
						// ..

						// Playground

						// Add

						if (_park._playground._term.Block (Id)) {
							_park._playground.Block (Id);
							// ..
							return true;
							// ..
						} else if (_park._playground._term.Ladder (Id)) {
							_park._playground.Ladder__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_park._playground._term.Railing (Id)) {
							_park._playground.Railing__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_park._playground._term.Frame (Id)) {
							_park._playground.Frame__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_park._playground._term.Slope (Id)) {
							_park._playground.Slope__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_park._playground._term.Link (Id)) {
							_park._playground.Link__Slot (Id);
							// ..
							return true;
							// ..
						}
						// ..

						// Slide

						// a

						// Inside

						// Bottom

						if (_park._playground._term._slide._1._inside.bottom.Left (Id)) {
							_park._playground.Slide__1__Inside__Bottom__Left__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_park._playground._term._slide._1._inside.bottom.Right (Id)) {
							_park._playground.Slide__1__Inside__Bottom__Right__Slot (Id);
							// ..
							return true;
							// ..
						}
						// ..

						// Top

						if (_park._playground._term._slide._1._inside.top.Left (Id)) {
							_park._playground.Slide__1__Inside__Top__Left__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_park._playground._term._slide._1._inside.top.Right (Id)) {
							_park._playground.Slide__1__Inside__Top__Right__Slot (Id);
							// ..
							return true;
						}
						// ..

						// Outside

						if (_park._playground._term._slide._1.Outside (Id)) {
							_park._playground.Slide__1__Outside (Id);
							// ..
							return true;
							// ..
						}
						// ..

						// b

						// Inside

						// Bottom

						if (_park._playground._term._slide._2._inside.bottom.Left (Id)) {
							_park._playground.Slide__2__Inside__Bottom__Left__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_park._playground._term._slide._2._inside.bottom.Right (Id)) {
							_park._playground.Slide__2__Inside__Bottom__Right__Slot (Id);
							// ..
							return true;
							// ..
						}
						// ..

						// Top

						if (_park._playground._term._slide._2._inside.top.Left (Id)) {
							_park._playground.Slide__2__Inside__Top__Left__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_park._playground._term._slide._2._inside.top.Right (Id)) {
							_park._playground.Slide__2__Inside__Top__Right__Slot (Id);
							// ..
							return true;
						}
						// ..

						// Outside

						if (_park._playground._term._slide._2.Outside (Id)) {
							_park._playground.Slide__2__Outside (Id);
							// ..
							return true;
							// ..
						}
						// ..
						// Add

						if (_park.Term__Swing (Id)) {
							_park.Swing__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_park.Term__Column__Vertical (Id)) {
							_park.Column__Vertical__Slot (Id);
							// ..
							return true;
							// ..
						} else if (_park.Term__Column__Horizontal (Id)) {
							_park.Column__Horizontal__Slot (Id);
							// ..
							return true;
						}
					}
					// ..

					// Street

					else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.street)) {
						if (_street.Term_Light (Id)) {
							_street.Light_Slot (Id);
							// ..
							return true;
							// ..
						} else if (_street.Term_Telephone_Booth (Id)) {
							_street.Telephone_Booth (Id);
							// ..
							return true;
							// ..
						} else if (_street.Term_Hydrant (Id)) {
							_street.Hydrant (Id);
							// ..
							return true;
							// ..
						} else if (_street.Term_Bin (Id)) {
							_street.Bin (Id);
							// ..
							return true;
						}
					}
					// ..

					// Vehicle

					else {
						// Add

						if (_vehicle.Term_Bicycle (Id)) {
							// The vehicle tests sit in the last else of the street chain, so they
							// are tried for any id reaching this point, before school and the
							// later slot types.
							_vehicle.Bicycle (Id);
							// ..
							return true;
							// ..
						} else if (_vehicle.Term_Motorcycle (Id)) {
							_vehicle.Motorcycle (Id);
							// ..
							return true;
							// ..
						} else if (_vehicle.Term_Car (Id)) {
							_vehicle.Car (Id);
							// ..
							return true;
						}
						// ..

						// School

						if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.school)) {
							if (_school.Term_Table (Id)) {
								_school.Table_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_school.Term_Chair (Id)) {
								_school.Chair (Id);
								// ..
								return true;
								// ..
							} else if (_school.Term_Compass (Id)) {
								_school.Compass (Id);
								// ..
								return true;
								// ..
							} else if (_school.Term_Inertia_Ball (Id)) {
								_school.Inertia_Ball_Slot (Id);
								// ..
								return true;
							}
						}
						// ..

						// Restaurant

						else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.restaurant)) {
							if (_restaurant.Term_Menu_Outdoor (Id)) {
								_restaurant.Menu_Outdoor (Id);
								// ..
								return true;
								// ..
							} else if (_restaurant.Term_Table (Id)) {
								_restaurant.Table_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_restaurant.Term_Sofa_Side (Id)) {
								_restaurant.Sofa_Side (Id);
								// ..
								return true;
								// ..
							} else if (_restaurant.Term_Sofa_Front (Id)) {
								_restaurant.Sofa_Front_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_restaurant.Term_Beer_Case_Beer (Id)) {
								_restaurant.Beer_Case_Beer (Id);
								// ..
								return true;
							}
						}
						// ..

						// Food

						else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.drink)) {
							// Cup

							if (_drink.Term_Cup_Mug_Hot (Id)) {
								_drink.Cup_Mug_Hot_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_drink.Term_Cup_Mug_Combine (Id)) {
								_drink.Cup_Mug_Combine_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_drink.Term_Cup_Tea_Hot (Id)) {
								_drink.Cup_Tea_Hot_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_drink.Term_Cup_Tea_Combine (Id)) {
								_drink.Cup_Tea_Combine_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_drink.Term_Cup_Eastern_Hot (Id)) {
								_drink.Cup_Eastern_Hot_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_drink.Term_Cup_Eastern_Combine (Id)) {
								_drink.Cup_Eastern_Combine_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_drink.Term_Cup_Glass_Long_Combine (Id)) {
								_drink.Cup_Glass_Long_Combine_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_drink.Term_Cup_Beer_Combine (Id)) {
								_drink.Cup_Beer_Combine_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_drink.Term_Cup_Glass_Wine_Combine (Id)) {
								_drink.Cup_Glass_Wine_Combine_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_drink.Term_Cup_Glass_Juice_Combine (Id)) {
								_drink.Cup_Glass_Juice_Combine_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_drink.Term_Bottle_Combine (Id)) {
								_drink.Bottle_Combine_Slot (Id);
								// ..
								return true;
							}
						}
						// ..

						// Shop

						else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.shop.toy)) {
							if (_shop_Toy.Term__Whistle (Id)) {
								_shop_Toy.Whistle (Id);
								// ..
								return true;
								// ..
							} else if (_shop_Toy.Term_Gacha_Ball (Id)) {
								_shop_Toy.Gacha_Ball (Id);
								// ..
								return true;
							}
						}
						// ..

						// Office

						else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.office)) {
							if (_office.Term_Chair (Id)) {
								_office.Chair (Id);
								// ..
								return true;
								// ..
							} else if (_office.Term_Light_Tube (Id)) {
								_office.Light_Tube_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_office.Term_Blinds_Close (Id)) {
								_office.Blinds_Close_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_office.Term_Blinds_Open (Id)) {
								_office.Blinds_Open_Slot (Id);
								// ..
								return true;
							}
						}
						// ..

						// Workshop

						else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.workshop)) {
							if (_workshop.Term_Ladder_A (Id)) {
								_workshop.Ladder_A_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_workshop.Term_Ladder_B (Id)) {
								_workshop.Ladder_B_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_workshop.Term_Ladder_C (Id)) {
								_workshop.Ladder_C_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_workshop.Term_Ladder_Broken (Id)) {
								_workshop.Ladder_Broken (Id);
								// ..
								return true;
								// ..
							} else if (_workshop.Term_Case (Id)) {
								_workshop.Case (Id);
								// ..
								return true;
								// ..
							} else if (_workshop.Term_Hogshead (Id)) {
								_workshop.Hogshead (Id);
								// ..
								return true;
								// ..
							} else if (_workshop.Term_Gasoline_Drum (Id)) {
								_workshop.Gasoline_Drum (Id);
								// ..
								return true;
								// ..
							} else if (_workshop.Term_Pot (Id)) {
								_workshop.Pot (Id);
								// ..
								return true;
								// ..
							} else if (_workshop.Term__Light_Fire (Id)) {
								_workshop.Light_Fire__Slot (Id);
								// ..
								return true;
							}
						}
						// ..

						// Factory

						else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.factory)) {
							if (_factory.Term_Tnt_Explosive (Id)) {
								_factory.Tnt_Explosive (Id);
								// ..
								return true;
								// ..
							} else if (_factory.Term_Button_Standard (Id)) {
								_factory.Button_Standard_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_factory.Term_Button_Switch (Id)) {
								_factory.Button_Switch_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_factory.Term_Switch_Pull (Id)) {
								_factory.Switch_Pull_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_factory.Term_Gear_Small (Id)) {
								_factory.Gear_Small_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_factory.Term_Wheel_Tank (Id)) {
								_factory.Wheel_Tank_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_factory.Term_Ball (Id)) {
								_factory.Ball (Id);
								// ..
								return true;
								// ..
							} else if (_factory.Term_Square (Id)) {
								_factory.Square (Id);
								// ..
								return true;
							}
						}
						// ..



						// Sight

						else {
							// Stage

							if (_stage.Term_Vibraphone (Id)) {
								// The stage tests have no slot-type guard and run before the
								// Japanese, candy land and final groups.
								_stage.Vibraphone (Id);
								// ..
								return true;
								// ..
							} else if (_stage.Term_Drum_Kit (Id)) {
								_stage.Drum_Kit_Slot (Id);
								// ..
								return true;
								// ..
							} else if (_stage.Term_Trumpet_Stand_Joint (Id)) {
								_stage.Trumpet_Stand_Joint (Id);
								// ..
								return true;
							}
							// ..



							// Japanese

							// Frame

							if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.japanese.frame)) {
								// Dojo

								if (_japanese_Frame.Term_Dojo_Bottom_Standard (Id)) {
									_japanese_Frame.Dojo_Bottom_Standard_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Dojo_Bottom_Left (Id)) {
									_japanese_Frame.Dojo_Bottom_Left_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Dojo_Bottom_Right (Id)) {
									_japanese_Frame.Dojo_Bottom_Right_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Dojo_Middle_Standard (Id)) {
									_japanese_Frame.Dojo_Middle_Standard_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Dojo_Middle_Left (Id)) {
									_japanese_Frame.Dojo_Middle_Left_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Dojo_Middle_Right (Id)) {
									_japanese_Frame.Dojo_Middle_Right_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Dojo_Top_Standard (Id)) {
									_japanese_Frame.Dojo_Top_Standard_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Dojo_Top_Left (Id)) {
									_japanese_Frame.Dojo_Top_Left_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Dojo_Top_Right (Id)) {
									_japanese_Frame.Dojo_Top_Right_Slot (Id);
									// ..
									return true;
								}
								// ..
								// Roof

								if (_japanese_Frame.Term_Roof_Bamboo_Plane (Id)) {
									_japanese_Frame.Roof_Bamboo_Plane_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Roof_Bamboo_Slope_Left (Id)) {
									_japanese_Frame.Roof_Bamboo_Slope_Left_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Roof_Bamboo_Slope_Right (Id)) {
									_japanese_Frame.Roof_Bamboo_Slope_Right_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Roof_Tile_Standard_Plane (Id)) {
									_japanese_Frame.Roof_Tile_Standard_Plane_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Roof_Tile_Standard_Slope (Id)) {
									_japanese_Frame.Roof_Tile_Standard_Slope_Slot (Id);
									// ..
									return true;
								}
								// ..
								// Jinja

								if (_japanese_Frame.Term_Jinja_Card (Id)) {
									_japanese_Frame.Jinja_Card (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Stone_Light (Id)) {
									_japanese_Frame.Jinja_Stone_Light_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Jinja_Hurdle (Id)) {
									_japanese_Frame.Jinja_Hurdle (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Jinja_Hemp_Rope_Standard (Id)) {
									_japanese_Frame.Jinja_Hemp_Rope_Standard_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Jinja_Hemp_Rope_Paper (Id)) {
									_japanese_Frame.Jinja_Hemp_Rope_Paper_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Jinja_Hemp_Rope_Hemp_Scatter (Id)) {
									_japanese_Frame.Jinja_Hemp_Rope_Hemp_Scatter_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Jinja_Hemp_Rope_Rope_Droop (Id)) {
									_japanese_Frame.Jinja_Hemp_Rope_Rope_Droop_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Frame.Term_Candle (Id)) {
									_japanese_Frame.Candle_Slot (Id);
									// ..
									return true;
								}
							}
							// ..

							// Object

							else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.japanese._object)) {
								// Cushion_Kneel

								if (_japanese_Object.Term_Cushion_Kneel_Single (Id)) {
									_japanese_Object.Cushion_Kneel_Single_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Object.Term_Cushion_Kneel_Stack_Up (Id)) {
									_japanese_Object.Cushion_Kneel_Stack_Up (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Object.Term_Lantern_Standard (Id)) {
									_japanese_Object.Lantern_Standard_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_japanese_Object.Term_Taiko (Id)) {
									_japanese_Object.Taiko (Id);
									// ..
									return true;
								}
							}
							// ..

							// Candy Land

							else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.candy_Land)) {
								if (_candy_Land.Term_Ice_Cream (Id)) {
									_candy_Land.Ice_Cream (Id);
									// ..
									return true;
									// ..
								} else if (_candy_Land.Term_Cake_Bread (Id)) {
									_candy_Land.Cake_Bread_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_candy_Land.Term_Candle (Id)) {
									_candy_Land.Candle_Slot (Id);
									// ..
									return true;
								}
							}
							// ..

							// Fantasy

							else {
								// Fantasy

								if (_fantasy.Term_Treasure_Box (Id)) {
									// Final group: the fantasy, digital, other, special and block
									// tests run one after another, each returning on its first
									// match; an id that passes none falls through to false.
									_fantasy.Treasure_Box_Slot (Id);
									// ..
									return true;
									// ..
								}
								// ..
								// Digital

								if (_digital.Term_Flappy_Disk_35 (Id)) {
									_digital.Flappy_Disk_35_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_digital.Term_Flappy_Disk_525 (Id)) {
									_digital.Flappy_Disk_525 (Id);
									// ..
									return true;
								}
								// ..

								// Other

								if (_other.Term_Cross (Id)) {
									_other.Cross (Id);
									// ..
									return true;
									// ..
								} else if (_other.Term_Barber_Roller (Id)) {
									_other.Barber_Roller_Slot (Id);
									// ..
									return true;
								}
								// ..

								// Special

								if (_special.Term_Portal_Door (Id)) {
									_special.Portal_Door_Slot (Id);
									// ..
									return true;
								}
								// ..

								// Block

								if (_block.Term_Block_Solid (Id)) {
									_block.Block_Solid (Id);
									// ..
									return true;
									// ..
								} else if (_block.Term_Block_Platform (Id)) {
									_block.Block_Platform_Slot (Id);
									// ..
									return true;
									// ..
								} else if (_block.Term_Cube (Id)) {
									_block.Cube_Slot (Id);
									// ..
									return true;
								}
							}
						}
					}
				}
			}
		}

		// ..
		return false;
	}



	/// <summary>
	/// Writes one name at index Start, which must lie within the current name array; _Set sizes
	/// that array to one entry.
	/// </summary>
	public void _Set_Sprite_Name (string Sprite_Name, int Start = 0)
	{
		Set (ref tp.sprite_Names [ Start + 0], Sprite_Name);
	}

	/// <summary>
	/// Range form of _Set_Sprite_Name: Start and End are passed unchanged to Sets on
	/// tp.sprite_Names.
	/// </summary>
	public void _Sets_Sprite_Name (string Sprite_Name, int Start = 0, int End = 0)
	{
		Sets (ref tp.sprite_Names, Sprite_Name, Start, End);
	}

	/// <summary>
	/// Adds Sprite_Name to the existing name at Start via String_Add, so it belongs after the base
	/// name is set.
	/// </summary>
	public void _String_Add (string Sprite_Name, int Start = 0)
	{
		String_Add (ref tp.sprite_Names [ Start + 0], Sprite_Name);
	}

	/// <summary>
	/// Applies Strings_Add to the whole name array with one text.
	/// </summary>
	public void _Strings_Add (string Sprite_Name)
	{
		Strings_Add (ref tp.sprite_Names, Sprite_Name);
	}



	/// <summary>
	/// Applies a depth array to the current layer's sprites; the values land on the prefab sprites,
	/// because tp.sprites refers to them.
	/// </summary>
	public void _Sprites_Depth (int[] Depths)
	{
		Sprites_Depth (ref tp.sprites, Depths);
	}



	/// <summary>
	/// Sizes the single sprite at Start; _Sprites_Size passes a Start and End range to Sprites_Size
	/// instead.
	/// </summary>
	public void _Sprite_Size (int Width, int Height, int Start = 0)
	{
		Sprite_Size (ref tp.sprites [ Start + 0], Width, Height);
	}

	public void _Sprites_Size (int Width, int Height, int Start = 0, int End = 0)
	{
		Sprites_Size (ref tp.sprites, Width, Height, Start, End);
	}



	/// <summary>
	/// Refreshes sprite Start with the name at the same index, so that name must be final before
	/// this call.
	/// </summary>
	public void _Sprite_Refresh (int Step = 0, int Start = 0)
	{
		Sprite_Refresh (ref tp.sprites [ Start + 0], tp.sprite_Names [ Start + 0], Step);
	}

	/// <summary>
	/// Refreshes sprite 0 with an explicit name and ignores tp.sprite_Names.
	/// </summary>
	public void _Sprite_Refresh (string Sprite_Name, int Step = 0)
	{
		Sprite_Refresh (ref tp.sprites [ 0], Sprite_Name, Step);
	}

	/// <summary>
	/// Refreshes the sprites with the name array at one Step; the Sprite_Multi methods call it
	/// after all name edits.
	/// </summary>
	public void _Sprites_Refresh (int Step = 0)
	{
		Sprites_Refresh (ref tp.sprites, tp.sprite_Names, Step);
	}

	// ..


	// Loop

	public void Sprite_Loop (int Sprite_1, int Sprite_2, UIBasicSprite.FillDirection Fill_Direction, int Step, int Step_Max, int Axis, int Direction)
	{
		// Makes two sprites show complementary parts of a scrolling image: both become filled, the
		// second is inverted, and their fill amounts and offsets follow the fraction (Step - 1) /
		// Step_Max.
		Sprite_Type (ref tp.sprites [ Sprite_1], UIBasicSprite.Type.Filled);
		Sprite_Type (ref tp.sprites [ Sprite_2], UIBasicSprite.Type.Filled);



		// With opposite inversion the two fills start from opposite ends, and because their
		// amounts add up to 1 they cover the whole area between them.
		Sprite_Invert (ref tp.sprites [ Sprite_1], false);
		Sprite_Invert (ref tp.sprites [ Sprite_2], true);
		// ..



		if (Fill_Direction == UIBasicSprite.FillDirection.Horizontal) {
			Sprite_Fill_Direction (ref tp.sprites [ Sprite_1], UIBasicSprite.FillDirection.Horizontal);
			Sprite_Fill_Direction (ref tp.sprites [ Sprite_2], UIBasicSprite.FillDirection.Horizontal);

			// The travel distance is the first sprite's width for horizontal fill and its height
			// otherwise.
			Set (ref tp.size, tp.sprites [ Sprite_1].width);

		} else {
			Sprite_Fill_Direction (ref tp.sprites [ Sprite_1], UIBasicSprite.FillDirection.Vertical);
			Sprite_Fill_Direction (ref tp.sprites [ Sprite_2], UIBasicSprite.FillDirection.Vertical);

			Set (ref tp.size, tp.sprites [ Sprite_1].height);
		}

		// ..
		Set (ref tp.step_2, Step);

		// Step is reduced by one, so Step 1 gives ratio 0: sprite 1 fully filled and sprite 2
		// empty.
		tp.step_2--;



		// Example: Step 3 and Step_Max 8 give step_2 2 and ratio 0.25, so sprite 1 shows 0.75 of
		// its fill and sprite 2 shows 0.25; the cast makes the division float.
		Set (ref tp.ratio, (float)tp.step_2 / Step_Max);



		Sprite_Fill_Amount (ref tp.sprites [ Sprite_1], 1 - tp.ratio);
		Sprite_Fill_Amount (ref tp.sprites [ Sprite_2], tp.ratio);



		// ..
		float direction = 1;

		// Axis selects X or Y movement; the X case uses the right constant and the Y case the left
		// constant, each combined with the Direction argument.
		if (Axis == axis_X) {
			Set (ref direction, right);

			// PosAddX shifts each object from its current position: sprite 1 by ratio times
			// Opposite(size), sprite 2 by (1 - ratio) times size, each also times Direction and
			// the axis constant.
			PosAddX (tp.objs [ Sprite_1], tp.ratio * Opposite (tp.size) * Direction * direction);
			PosAddX (tp.objs [ Sprite_2], (1 - tp.ratio) * tp.size * Direction * direction);
		} else {
			// Y movement uses the same formulas with the left constant.
			Set (ref direction, left);

			PosAddY (tp.objs [ Sprite_1], tp.ratio * Opposite (tp.size) * Direction * direction);
			PosAddY (tp.objs [ Sprite_2], (1 - tp.ratio) * tp.size * Direction * direction);
		}
	}
	// ..
}
