/*
 * Sizes and fades a mask sprite around the player according to how much light reaches them. While
 * the graphics setting is_Mask is on, _Update runs Check, Operation and Refresh in that order,
 * then updates the camera's dark effect. Check decides whether the mask shows and picks a target
 * sprite scale. Operation eases the current scale toward that target and fades alpha in or out,
 * and Refresh applies that scale, minus a pulsing offset, to obj. The target comes from a base set
 * by night, terrain and dressing, raised by a light ratio capped at 1 from lit tiles, lit guests
 * and vehicle lights, all read from tables Init must build first; Pivot__Scale__Refresh separately
 * sizes pivot from the default camera's orthographicSize, never below 1.
 */
using UnityEngine;
using static MyExtension;

public class Camera__View_Mask : MyBehaviour
{
	// Component
	public Manager							mag;
	/// <summary>
	/// cam supplies the zoom state that forces maximum scale, the default camera that sizes pivot,
	/// and the dark effect updated at the end of each _Update.
	/// </summary>
	public Camera__Manager					cam;
	public GameObject						root;
	public GameObject						pivot;
	/// <summary>
	/// obj receives the final animated scale in Refresh and the reset scale in Enable.
	/// </summary>
	public GameObject						obj;
	/// <summary>
	/// sprite's alpha is both the fade state and the gate for Refresh: at alpha 0 neither the
	/// applied scale nor the pulse animation advances.
	/// </summary>
	public UISprite							sprite;

	// Value
	[System.NonSerialized]	public bool				enable;

	// Class
	public _Speed	_speed	= new _Speed();
	public _Alpha	_alpha	= new _Alpha();
	public _Pivot	_pivot	= new _Pivot();
	public _Sprite	_sprite	= new _Sprite();
	public _Light	_light	= new _Light();
	 public class _Speed
	{
		// Value
		public readonly	float	standard_Ratio	= 1f;
		/// <summary>
		/// Multipliers shared by the scale and alpha speeds; the add_Max ratio is used while
		/// lock_Max is set and whenever the mask is hiding.
		/// </summary>
		public readonly	float	add_Max_Ratio	= 3f;
	}
	public class _Alpha
	{
		// Value
		public	float	target;
		public	float	current;
		/// <summary>
		/// Alpha ceiling for the mask sprite; Operation fades up to it while enabled and down to 0
		/// otherwise.
		/// </summary>
		public readonly	float	value	= 0.6f;

		// Class
		public Speed	speed	= new Speed();
		 public class Speed
		{
			public float	standard;
			public float	add_Max;
		}
	}
	public class _Pivot
	{
		// Class
		public Scale	scale	= new Scale();
		 public class Scale
		{
			public readonly	float	min	= 1f;
		}
	}
	public class _Sprite
	{
		// Class
		public Scale	scale		= new Scale();
		public Animation	animation	= new Animation();
		 public class Scale
		{
			// Flag
			public	float	target;
			public	float	current;
			/// <summary>
			/// Set by Check when the zoom is at its maximum; while set, Operation moves scale and
			/// alpha at the fast speeds.
			/// </summary>
			public	bool	lock_Max;
			// Value
			public	float	length;
			/// <summary>
			/// Target scales fall in min..max; Init starts current and target at max, and Refresh
			/// maps current into 0..1 over length (max - min = 5).
			/// </summary>
			public readonly	float	min	= 2f;
			public readonly	float	max	= 7f;

			// Class
			public Speed	speed	= new Speed();
			 public class Speed
			{
				public float	standard;
				public float	add_Max;
			}
		}
		 public class Animation
		{
			// Flag
			public	float	timer;
			public	float	time;
			/// <summary>
			/// Pulse strength from 0 to 1 written by Animation; Refresh subtracts it, weighted by
			/// _scale_Offset, from the applied scale.
			/// </summary>
			public	float	scale_Offset;
			public AnimationCurve	anim_Scale_Offset;
			/// <summary>
			/// Pulse phase from 1 to step_Max; Animation__Time__Set picks each phase's duration
			/// from _time.
			/// </summary>
			public int		step		= 1;
			public int		step_Max	= 4;

			// Class
			public _Time			_time			= new _Time();
			public _Scale_Offset	_scale_Offset	= new _Scale_Offset();
			 public class _Time
			{
				public readonly float	stay	= 0.1f;
				public readonly float	fade	= 0.5f;
			}
			public class _Scale_Offset
			{
				// Value
				public float	length;
				/// <summary>
				/// Pulse depth range: Refresh interpolates from min at the smallest sprite scale to
				/// max at the largest, so a bigger mask pulses deeper.
				/// </summary>
				public readonly float	min	= 0.15f;
				public readonly float	max	= 0.5f;
			}
		}
	}
	public class _Light
	{
		// Array
		public	float[]		scale_Offsets;
		/// <summary>
		/// Both arrays are sized _Tile.light.number in Init and indexed by _Tile.light.small,
		/// middle and large; levels are the ratio gains of a light source, while scale_Offsets
		/// raise the base target scale in Check.
		/// </summary>
		public	float[]		levels;

		// Class
		public _Scale_Offset	_scale_Offset	= new _Scale_Offset();
		public Check_Range	check_Range	= new Check_Range();
		public _Level			_level			= new _Level();
		public _Limit			_limit			= new _Limit();
		 public class _Scale_Offset
		{
			// Value
			public readonly float	small	= 1f;
			public readonly float	middle	= 2f;
			public readonly float	large	= 3f;
		}
		 /// <summary>
		 /// tile is the number of rings searched around the player; Init turns it into distance.max
		 /// = TPS(tile - 1) and distance.min = TPS(2).
		 /// </summary>
		 public class Check_Range
		{
			// Value
			public readonly int	tile = 9;

			// Class
			public Distance	distance	= new Distance();
			 public class Distance
			{
				/// <summary>
				/// Light sources at or under min add their full level; between min and max they add
				/// level × (1 - distance / max); at max or beyond they add nothing.
				/// </summary>
				public float max;
				public float min;

				// Class
				public Tile		tile	= new Tile();
				 public class Tile
				{
					public float	max;
					public readonly float	min	= 2f;
				}
			}
		}
		 public class _Level
		{
			public readonly float	small	= 0.2f;
			public readonly float	middle	= 0.4f;
			public readonly float	large	= 0.6f;
		}
		 public class _Limit
		{
			/// <summary>
			/// Ceiling on the target scale while the player is hidden or invisible, applied after
			/// the light offsets.
			/// </summary>
			public readonly float	hide	= 4.5f;
		}
	}

	// Init --------------------------------------------
	public void	Init()
	{
		// Alpha
		Set(ref _alpha.speed.standard, _alpha.value * _speed.standard_Ratio);
		// With the ratios 1 and 3 this gives alpha speeds 0.6 and 1.8, and below, scale speeds 5
		// and 15, so a fast speed covers the full range three times as quickly.
		Set(ref _alpha.speed.add_Max, _alpha.value * _speed.add_Max_Ratio);

		// Sprite Scale
		Set(ref _sprite.scale.current, _sprite.scale.max);
		// Starting at max means the mask first appears at its largest scale and shrinks toward the
		// computed target.
		Set(ref _sprite.scale.target, _sprite.scale.current);
		Set(ref _sprite.scale.length, _sprite.scale.max - _sprite.scale.min);
		Set(ref _sprite.scale.speed.standard, _sprite.scale.length * _speed.standard_Ratio);
		Set(ref _sprite.scale.speed.add_Max, _sprite.scale.length * _speed.add_Max_Ratio);

		// Sprite Animation
		Set(ref _sprite.animation._scale_Offset.length, _sprite.animation._scale_Offset.max - _sprite.animation._scale_Offset.min);
		// Step starts at 1, so this loads the stay duration (0.1) before the first Animation call.
		Animation__Time__Set();

		// Pivot
		Pivot__Scale__Refresh();

		// Light
		Set(ref _light.check_Range.distance.tile.max, _light.check_Range.tile - 1);
		Set(ref _light.check_Range.distance.min, TPS(_light.check_Range.distance.tile.min));
		// With tile at 9, tile.max is 8; these distances must be set before Check runs, since
		// every falloff divides by distance.max.
		Set(ref _light.check_Range.distance.max, TPS(_light.check_Range.distance.tile.max));

		// Scale Offset
		_light.scale_Offsets						= new float[_Tile.light.number];
		Set(ref _light.scale_Offsets[_Tile.light.small], _light._scale_Offset.small);
		Set(ref _light.scale_Offsets[_Tile.light.middle],	_light._scale_Offset.middle);
		Set(ref _light.scale_Offsets[_Tile.light.large], _light._scale_Offset.large);

		// Level
		_light.levels							= new float[_Tile.light.number];
		Set(ref _light.levels[_Tile.light.small], _light._level.small);
		Set(ref _light.levels[_Tile.light.middle],	_light._level.middle);
		Set(ref _light.levels[_Tile.light.large], _light._level.large);

		// Enable
		Enable();
	}

	// Update --------------------------
	public void	_Update() { if (Global.setting.graphic.is_Mask)
	{
		// Check
		Check();

		// Operation
		Operation();

		// Refresh
		Refresh();

		//----------------------------------------

		// Camera - Dark
		cam.dark._Update();
	}}
	/// <summary>
	/// Runs first each frame; enable, lock_Max and _sprite.scale.target are what Operation then
	/// consumes. The target is scale_Offset + (max - scale_Offset) × offset_Ratio, so a ratio of 1
	/// reaches max; e.g. by day with ratio 0.5 it is 4 + 3 × 0.5 = 5.5. Guest and object lights are
	/// sampled only while the ratio is still below 1.
	/// </summary>
	void	Check()
	{
		// Term
		if (Term__Display() == true)
		{
			// Enable
			True(ref enable);

			//--------------------

			// Max
			if (Term__Scale__Max() == true)
			{
				// Flag -> On
				True(ref _sprite.scale.lock_Max);

				// Sprite Scale Update
				Set(ref _sprite.scale.target, _sprite.scale.max);
			}
			else
			{
				// Flag -> Off
				False(ref _sprite.scale.lock_Max);

				//--------------------

				// Scale Offset
				float		scale_Offset	= _sprite.scale.min;
				// Base scale_Offset starts at min (2). By day it becomes 2 + 2 = 4. At night it
				// stays 2, plus 3 when Upper__Horizon holds for the row above the player's tile,
				// plus 2 for a middle-light dressing or else 1 for a small one, so it ranges from
				// 2 to 7.
				if (mag.bg.period.Term__Night() == false)
				{
					// Middle
					scale_Offset += _light.scale_Offsets[_Tile.light.middle];
				}
				else
				{
					// Terrain
					if (mag.tile.Upper__Horizon(mag.player.phy.position.tile.y + 1) == true)
					{
						// Large
						scale_Offset += _light.scale_Offsets[_Tile.light.large];
					}

					// Dressing
					if (mag.dressing.Term__Light__Middle(mag.player.dressing_Id) == true)
					{
						// Middle
						scale_Offset += _light.scale_Offsets[_Tile.light.middle];
					}
					else if (mag.dressing.Term__Light__Small(mag.player.dressing_Id) == true)
					{
						// Small
						scale_Offset += _light.scale_Offsets[_Tile.light.small];
					}
				}

				//--------------------

				// Scale
				float		scale		= _sprite.scale.max - scale_Offset;

				// Light Offset Ratio
				float		offset_Ratio	= 0;

				// Check : Tile Light
				Check__Tile__Light__Offset(ref offset_Ratio);

				// Check : Guest Light
				if (				// Term
							mag.guest.Term_Have_Guest(0) == true &&
							Term__Light__Offset__Limit(ref offset_Ratio) == false)
				{
					// Check
					Check__Guest__Light__Offset(ref offset_Ratio);
				}

				// Check : Objects Light
				if (Term__Light__Offset__Limit(ref offset_Ratio) == false)
				{
					// Check
					Check__Objects__Light__Offset(ref offset_Ratio);
				}

				//--------------------

				// Scale
				float		scale_Target	= scale_Offset;

				// Check : Light Offset Ratio
				if (offset_Ratio > 0)
				{
					// Apply
					scale_Target += scale * offset_Ratio;
				}

				// Clamp : Hide + Invisible
				if (				// Term
							mag.character.state.term.special.Hide__Invisible(mag.player.state) == true &&
							scale_Target > _light._limit.hide)
				{
					// Max
					Set(ref scale_Target, _light._limit.hide);
				}

				//--------------------

				// Sprite Scale Update
				Set(ref _sprite.scale.target, scale_Target);
			}
		}
		else
		{
			// Enable
			False(ref enable);
		}
	}
	/// <summary>
	/// True only when the background camera allows the mask and at least one darkness condition
	/// holds: night, Under__Horizon for the row above the player's tile, or the player being hidden
	/// or invisible.
	/// </summary>
	public bool	Term__Display()
	{
		if (				// Term
					mag.bg.camera.Term__Camera__View_Mask__Display() == true)
		{
			if (				// Term
						(
							mag.bg.period.Term__Night() == true ||
							mag.tile.Under__Horizon(mag.player.phy.position.tile.y + 1) == true ||
							mag.character.state.term.special.Hide__Invisible(mag.player.state) == true)
						)
			{
				// True
				return true;
			}
		}

		// False
		return false;
	}
	/// <summary>
	/// Returns true at maximum zoom, or when Term__Display fails; within Check the display test has
	/// just passed before this is called.
	/// </summary>
	bool	Term__Scale__Max()
	{
		if (cam.zoom.state == cam.zoom.state_Max)
		{
			// True
			return true;
		}
		
		if (Term__Display() == false)
		{
			// True
			return true;
		}

		// False
		return false;
	}

	// Light : Offset ----------
	void	Check__Tile__Light__Offset(ref float Offset_Ratio)
	{
		// Index
		int				standard_X	= (int)mag.player.phy.position.tile.x;
		// Player tile indices are truncated from the physics position. The player's own tile, at
		// each depth from middle up to but not including collider, adds its light level in full
		// with no distance falloff; then rings 1 to check_Range.tile are scanned.
		int				standard_Y	= (int)mag.player.phy.position.tile.y;

		// Check
		if (mag.tile.Inside__World__Y(standard_Y) == true)
		{
			// Middle
			for (int depth = _Tile.depth.middle; depth < _Tile.depth.collider; depth++)
			{
				// Tile
				int			id		= mag.tile.tiles[standard_X, standard_Y, depth].id;

				// Term
				if (Term__Tile__Light(id, standard_X, standard_Y, depth) == true)
				{
					// Tile
					int			tile_Light_Id	= _Tile.tiles[id].light_Level - 1;

					// Add
					Offset_Ratio += _light.levels[tile_Light_Id];

					// Term
					if (Term__Light__Offset__Limit(ref Offset_Ratio) == true)
					{
						// Return
						return;
					}
					else
					{
						// Continue
						continue;
					}
				}
			}
		}

		//--------------------

		// Range Tile
		for (int range_Tile = 1; range_Tile <= _light.check_Range.tile; range_Tile++)
		{
			// Check(Middle Depth ~ Collider Depth)
			for (int depth = _Tile.depth.middle; depth < _Tile.depth.collider; depth++)
			{
				//--------------------

				// Rightup ~ Rightdown Index
				for (int index = 0; index < range_Tile; index++)
				{
					// Index
					int			range_X	= standard_X + (index);
					// For ring r the four loops walk a diamond with offsets (i, r - i), (r - i,
					// -i), (-i, -(r - i)) and (-(r - i), i) for i from 0 to r - 1. That covers 4r
					// tiles with |dx| + |dy| = r; ring 1 visits up, right, down and left. Every
					// depth of a ring is checked before the next ring, and the method returns as
					// soon as the ratio is capped at 1.
					int			range_Y	= standard_Y + (range_Tile - index);

					// Term
					if (Term__Tile__Light__Offset__Range(ref Offset_Ratio, ref range_X, range_Y, depth) == true)
					{
						// Light Offset Ratio : Term Limit
						if (Term__Light__Offset__Limit(ref Offset_Ratio) == true)
						{
							// Break - Return
							return;
						}
						else
						{
							// Continue
							continue;
						}
					}
				}

				// Rightdown ~ Leftdown Index
				for (int index = 0; index < range_Tile; index++)
				{
					// Index
					int			range_X	= standard_X + (range_Tile - index);
					int			range_Y	= standard_Y - (index);

					// Term
					if (Term__Tile__Light__Offset__Range(ref Offset_Ratio, ref range_X, range_Y, depth) == true)
					{
						// Light Offset Ratio : Term Limit
						if (Term__Light__Offset__Limit(ref Offset_Ratio) == true)
						{
							// Break - Return
							return;
						}
						else
						{
							// Continue
							continue;
						}
					}
				}

				// Leftdown ~ Leftup Index
				for (int index = 0; index < range_Tile; index++)
				{
					// Index
					int			range_X	= standard_X - (index);
					int			range_Y	= standard_Y - (range_Tile - index);

					// Term
					if (Term__Tile__Light__Offset__Range(ref Offset_Ratio, ref range_X, range_Y, depth) == true)
					{
						// Light Offset Ratio : Term Limit
						if (Term__Light__Offset__Limit(ref Offset_Ratio) == true)
						{
							// Break - Return
							return;
						}
						else
						{
							// Continue
							continue;
						}
					}
				}

				// Leftup ~ Rightup Index
				for (int index = 0; index < range_Tile; index++)
				{
					// Index
					int			range_X	= standard_X - (range_Tile - index);
					// range_X may go negative or past the world width on any side;
					// Term__Tile__Light__Offset__Range wraps it, while a range_Y outside the world
					// is skipped.
					int			range_Y	= standard_Y + (index);

					// Term
					if (Term__Tile__Light__Offset__Range(ref Offset_Ratio, ref range_X, range_Y, depth) == true)
					{
						// Light Offset Ratio : Term Limit
						if (Term__Light__Offset__Limit(ref Offset_Ratio) == true)
						{
							// Break - Return
							return;
						}
						else
						{
							// Continue
							continue;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// A tile counts as a light when mag.tile.term.Light accepts its id. The listed lamp kinds also
	/// need their toggle exactly on, the cooker needs a toggle state at or above on, and any other
	/// light tile is always lit.
	/// </summary>
	bool	Term__Tile__Light(int Id, int X, int Y, int Depth)
	{
		if (mag.tile.term.Light(Id) == true)
		{
			// Set
			if (mag.tile_Sprite._home_Object.Term__Bed_Lamp(Id) == true ||
				mag.tile_Sprite._park.Term__Lamp(Id) == true ||
				mag.tile_Sprite._street.Term_Light(Id) == true ||
				mag.tile_Sprite._office.Term_Light_Tube(Id) == true ||
				mag.tile_Sprite._factory.Term_Bulb(Id) == true ||
				mag.tile_Sprite._japanese_Frame.Term_Stone_Light(Id) == true ||
				mag.tile_Sprite._japanese_Object.Term_Lantern_Standard(Id) == true)
			{
				// Toggle
				int		toggle_State	= mag.tile.tiles[X, Y, Depth].toggle.state;

				// Term
				if (toggle_State == MyBehaviour.on)
				{
					// True
					return true;
				}
			}
			else if (mag.tile_Sprite._home_Kitchen.Term__Cooker(Id) == true)
			{
				// Toggle
				int		toggle_State	= mag.tile.tiles[X, Y, Depth].toggle.state;

				// Term
				if (toggle_State >= MyBehaviour.on)
				{
					// True
					return true;
				}
			}
			else
			{
				// True
				return true;
			}
		}

		// False
		return false;
	}
	/// <summary>
	/// Returns true only when the tile adds to Offset_Ratio: Y must be in the world, the tile lit
	/// and in range, and its light_Level index must fit levels. X arrives by ref and is wrapped by
	/// Loop over the world width.
	/// </summary>
	bool	Term__Tile__Light__Offset__Range(ref float Offset_Ratio, ref int X, int Y, int Depth)
	{
		// Y - Term
		if (mag.tile.Inside__World__Y(Y) == true)
		{
			// Loop X
			Loop(ref X, mag.tile.world_Size.width);

			// Tile
			int			id			= mag.tile.tiles[X, Y, Depth].id;

			// Term
			if (Term__Tile__Light(id, X, Y, Depth) == true)
			{
				// Term : Player - World Edge
				bool	term_Player_World_Edge	= false;
				// term_Range is half the display width. When the player and the tile sit within it
				// of opposite world edges, the tile is measured across the seam instead of across
				// the whole world.
				int		term_Range				= mag.tile.display_Size.width / 2;

				// Index
				float		index_Middle			= 0;
				if (mag.player.phy.position.tile.x < term_Range &&
					X > mag.tile.world_Size.width - term_Range)
				{
					// Stone - Stone Size - Player X
					int	stone_X	= mag.tile.world_Size.width - X;									// Stone - Tile
					// The arithmetic reduces to X - width: with width 100, X 98 and the player at
					// 2, dif_X is 4 and the light point is TPS(2 - 4 + half the tile width), two
					// tiles left of the origin.
					int	player_X	= (int)mag.player.phy.position.tile.x;						// Player - Tile
					int	dif_X		= stone_X + player_X;											// Distance - Tile

					// Add
					Set(ref index_Middle, TPS((int)mag.player.phy.position.tile.x - dif_X + Half(_Tile.tiles[id].size.width)));

					// True
					term_Player_World_Edge	= true;
				}
				else if (mag.player.phy.position.tile.x > mag.tile.world_Size.width - term_Range &&
						X < term_Range)
				{
					// Player - Player Size - Stone X
					int	dif_X		= mag.tile.world_Size.width - (int)mag.player.phy.position.tile.x;	// Player - Distance - Tile
					// Mirror case with the player near the right edge and the tile near the left;
					// the sum gives X + width. With width 100, player at 98 and X 1, the point is
					// TPS(101 + half the tile width).
					int	stone_X	= X;																// Stone - Tile
					int	sum_X		= dif_X + stone_X;													// Distance - Tile

					// Add
					Set(ref index_Middle, TPS((int)mag.player.phy.position.tile.x + sum_X + Half(_Tile.tiles[id].size.width)));

					// True
					term_Player_World_Edge	= true;
				}

				// Check
				if (term_Player_World_Edge == false)
				{
					// Add
					Set(ref index_Middle, TPS(X + Half(_Tile.tiles[id].size.width)));
				}

				// Add
				float		index_Bottom		= TPS(Y - Half(_Tile.tiles[id].size.height));

				// Vector
				Vector2		tile_Light_Point	= new Vector2(index_Middle, index_Bottom);

				// Check : Distance
				float	distance	= Vector2.Distance(mag.player.phy.position.world, tile_Light_Point);
				// The point is the tile's horizontal middle at height Y - half its height, after
				// TPS. level is light_Level - 1, so light_Level 1 reads levels[0]; a 0.4 level at
				// half of distance.max adds 0.4 × 0.5 = 0.2.
				if (distance < _light.check_Range.distance.max)
				{
					// Level
					int		level		= _Tile.tiles[id].light_Level - 1;

					// Term
					if (Inside_Equal(level, 0, _light.levels.Length - 1) == true)
					{
						// Term : Min
						if (distance <= _light.check_Range.distance.min)
						{
							// Apply
							Offset_Ratio	+= _light.levels[level];
						}
						else
						{
							// Ratio
							float	ratio	= (1f - distance / _light.check_Range.distance.max);

							// Add
							Offset_Ratio	+= _light.levels[level] * ratio;
						}

						// True
						return true;
					}
				}
			}
		}

		// False
		return false;
	}

	/// <summary>
	/// Each guest with a light dressing adds its level with the same falloff, measured to the
	/// middle of its collider. The loop stops once the ratio reaches its cap of 1; guests without a
	/// light, or out of range, add nothing.
	/// </summary>
	void	Check__Guest__Light__Offset(ref float Offset_Ratio)
	{
		// Loop
		for (int id = 0; id < mag.guest.guests.Count; id++)
		{
			// Index
			int		level_Id	= 0;

			// Term
			if (Term__Guest__Light(id, ref level_Id) == true)
			{
				// Check : Distance
				Vector2		guest_Point	= mag.guest.guests[id].phy.position.world + mag.guest.guests[id].phy.collider.middle;
				float		distance	= Vector2.Distance(mag.player.phy.position.world, guest_Point);
				if (distance < _light.check_Range.distance.max &&
					Inside_Equal(level_Id, 0, Last(_light.levels.Length)) == true)
				{
					// Term : Min
					if (distance <= _light.check_Range.distance.min)
					{
						// Apply
						Offset_Ratio	+= _light.levels[level_Id];
					}
					else
					{
						// Ratio
						float	ratio	= (1f - distance / _light.check_Range.distance.max);

						// Add
						Offset_Ratio	+= _light.levels[level_Id] * ratio;
					}

					// Term - Light Offset Ratio : Term Limit
					if (Term__Light__Offset__Limit(ref Offset_Ratio) == true)
					{
						// Break
						return;
					}
					else
					{
						// Continue
						continue;
					}
				}
			}
		}
	}
	/// <summary>
	/// Middle is tested before small, so a dressing matching both uses the middle level. Level_Id
	/// is left untouched when false is returned.
	/// </summary>
	bool	Term__Guest__Light(int Guest_Id, ref int Level_Id)
	{
		if (mag.guest.guests.Count > Guest_Id)
		{
			if (mag.dressing.Term__Light__Middle(mag.guest.guests[Guest_Id].dressing_Id) == true)
			{
				// Middle
				Set(ref Level_Id, _Tile.light.middle);

				// True
				return true;
			}
			else if (mag.dressing.Term__Light__Small(mag.guest.guests[Guest_Id].dressing_Id) == true)
			{
				// Small
				Set(ref Level_Id, _Tile.light.small);

				// True
				return true;
			}
		}

		// False
		return false;
	}

	void	Check__Objects__Light__Offset(ref float Offset_Ratio)
	{
		// Scans vehicle kinds from start to end inclusive and skips empty ones. The type tests
		// return true whenever the kind is of that type, even when none of its objects added
		// light, so the else-if chain only chooses the type; the scan ends early only when the
		// ratio has reached 1.
		for (int kind_Id = _Objects.types[_Objects.type.vehicle].start; kind_Id <= _Objects.types[_Objects.type.vehicle].end; kind_Id++)
		{
			// None
			if (mag.objects.kinds[kind_Id].objects.Count > 0)
			{
				if (Term__Check__Objects__Light__Offset__Bicycle(ref Offset_Ratio, kind_Id) == true)
				{
					if (Term__Light__Offset__Limit(ref Offset_Ratio) == true)
					{
						break;
					}
					else
					{
						continue;
					}
				}
				else if (Term__Check__Objects__Light__Offset__Motorcycle(ref Offset_Ratio, kind_Id) == true)
				{
					if (Term__Light__Offset__Limit(ref Offset_Ratio) == true)
					{
						break;
					}
					else
					{
						continue;
					}
				}
				else if (Term__Check__Objects__Light__Offset__Car(ref Offset_Ratio, kind_Id) == true)
				{
					if (Term__Light__Offset__Limit(ref Offset_Ratio) == true)
					{
						break;
					}
					else
					{
						continue;
					}
				}
			}
		}
	}
	bool	Term__Check__Objects__Light__Offset__Bicycle(ref float Offset_Ratio, int Kind_Id)
	{
		// Term
		if (mag.objects.term.Bicycle(Kind_Id) == true)
		{
			// None
			if (mag.objects.kinds[Kind_Id].objects.Count > 0)
			{
				// Only objects whose light step is not off are sampled; the first one that drives
				// the ratio to 1 ends the loop with true.
				for (int object_Id = 0; object_Id < mag.objects.kinds[Kind_Id].objects.Count; object_Id++)
				{
					// Term - Light
					if (mag.objects.kinds[Kind_Id].objects[object_Id].bicycle._light.step != mag.objects.kinds[Kind_Id].objects[object_Id].bicycle._light._step.off)
					{
						// Term
						if (Term__Check__Objects__Light__Offset_(ref Offset_Ratio, Kind_Id, object_Id) == true)
						{
							// True
							return true;
						}
						else
						{
							// Continue
							continue;
						}
					}
				}
			}

			// True
			return true;
		}

		// False
		return false;
	}
	/// <summary>
	/// Same as the bicycle check, but reads the motorcycle light step.
	/// </summary>
	bool	Term__Check__Objects__Light__Offset__Motorcycle(ref float Offset_Ratio, int Kind_Id)
	{
		// Term
		if (mag.objects.term.Motorcycle(Kind_Id) == true)
		{
			// None
			if (mag.objects.kinds[Kind_Id].objects.Count > 0)
			{
				for (int object_Id = 0; object_Id < mag.objects.kinds[Kind_Id].objects.Count; object_Id++)
				{
					// Term - Light
					if (mag.objects.kinds[Kind_Id].objects[object_Id].motorcycle._light.step != mag.objects.kinds[Kind_Id].objects[object_Id].motorcycle._light._step.off)
					{
						// Term
						if (Term__Check__Objects__Light__Offset_(ref Offset_Ratio, Kind_Id, object_Id) == true)
						{
							// True
							return true;
						}
						else
						{
							// Continue
							continue;
						}
					}
				}
			}

			// True
			return true;
		}

		// False
		return false;
	}
	/// <summary>
	/// Same again for cars, reading the car light step.
	/// </summary>
	bool	Term__Check__Objects__Light__Offset__Car(ref float Offset_Ratio, int Kind_Id)
	{
		// Term
		if (mag.objects.term.Car(Kind_Id) == true)
		{
			// None
			if (mag.objects.kinds[Kind_Id].objects.Count > 0)
			{
				for (int object_Id = 0; object_Id < mag.objects.kinds[Kind_Id].objects.Count; object_Id++)
				{
					// Term - Light
					if (mag.objects.kinds[Kind_Id].objects[object_Id].car._light.step != mag.objects.kinds[Kind_Id].objects[object_Id].car._light._step.off)
					{
						// Term
						if (Term__Check__Objects__Light__Offset_(ref Offset_Ratio, Kind_Id, object_Id) == true)
						{
							// True
							return true;
						}
						else
						{
							// Continue
							continue;
						}
					}
				}
			}

			// True
			return true;
		}

		// False
		return false;
	}
	/// <summary>
	/// Every vehicle light counts at the middle level whatever its kind, measured to the object's
	/// world position with the shared falloff. Returns true only when the ratio has reached the
	/// cap, not merely when light was added.
	/// </summary>
	bool	Term__Check__Objects__Light__Offset_(ref float Offset_Ratio, int Kind_Id, int Object_Id)
	{
		// Check : Distance
		float		distance		= Vector2.Distance(mag.player.phy.position.world, mag.objects.kinds[Kind_Id].objects[Object_Id].phy.position.world);
		if (distance < _light.check_Range.distance.max)
		{
			// Term : Min
			if (distance <= _light.check_Range.distance.min)
			{
				// Apply
				Offset_Ratio	+= _light.levels[_Tile.light.middle];
			}
			else
			{
				// Ratio
				float	ratio	= (1f - distance / _light.check_Range.distance.max);

				// Add
				Offset_Ratio	+= _light.levels[_Tile.light.middle] * ratio;
			}

			// Term : Light Offset Ratio Limit
			if (Term__Light__Offset__Limit(ref Offset_Ratio) == true)
			{
				// True
				return true;
			}
		}

		// False
		return false;
	}

	/// <summary>
	/// Clamps the running ratio to 1 through One and reports the cap so callers can stop scanning;
	/// below 1 the value is left as is. This keeps the target scale from exceeding max.
	/// </summary>
	bool	Term__Light__Offset__Limit(ref float Offset_Ratio)
	{
		// Apply
		if (Offset_Ratio >= 1)
		{
			// One
			One(ref Offset_Ratio);

			// True
			return true;
		}

		// False
		return false;
	}

	// Operation ---------------------
	void	Operation()
	{
		// While enabled, current moves toward target by TiMe(speed) per call and is clamped so it
		// never overshoots; from 7 toward 3 it falls until it lands exactly on 3. Alpha only rises
		// here, toward _alpha.value. It falls only in the disabled branch, which also grows the
		// scale back to max at the fast speed.
		if (enable == true)
		{
			// Scale
			if (_sprite.scale.current != _sprite.scale.target)
			{
				// Scale
				float		scale	= 0f;

				// Speed
				float		speed	= 0f;

				// Term
				if (_sprite.scale.lock_Max == true)
				{
					// Fast
					Set(ref speed, _sprite.scale.speed.add_Max);
				}
				else
				{
					// Normal
					Set(ref speed, _sprite.scale.speed.standard);
				}

				// Add
				if (_sprite.scale.current < _sprite.scale.target)
				{
					// Add
					scale	= _sprite.scale.current + TiMe(speed);

					// Clamp
					if (scale > _sprite.scale.target)
					{
						// Max
						Set(ref scale, _sprite.scale.target);
					}
				}
				else if (_sprite.scale.current > _sprite.scale.target)
				{
					// Sub
					scale	= _sprite.scale.current - TiMe(speed);

					// Clamp
					if (scale < _sprite.scale.target)
					{
						// Min
						Set(ref scale, _sprite.scale.target);
					}
				}

				// Update
				Set(ref _sprite.scale.current, scale);
			}

			// Sprite Alpha
			if (sprite.alpha < _alpha.value)
			{
				// Speed
				float		speed	= 0f;

				// Term
				if (_sprite.scale.lock_Max == true)
				{
					// Fast
					Set(ref speed, _alpha.speed.add_Max);
				}
				else
				{
					// Normal
					Set(ref speed, _alpha.speed.standard);
				}

				// Alpha
				float		alpha	= sprite.alpha + TiMe(speed);

				// Clamp
				if (alpha > _alpha.value)
				{
					// Value
					Set(ref alpha, _alpha.value);
				}

				// Update
				Sprite_Alpha(ref sprite, alpha);
			}
		}
		else
		{
			// Sprite Scale
			if (_sprite.scale.current < _sprite.scale.max)
			{
				// Scale
				float		scale	= _sprite.scale.current + TiMe(_sprite.scale.speed.add_Max);

				// Clamp
				if (scale > _sprite.scale.max)
				{
					// Value
					Set(ref scale, _sprite.scale.max);
				}

				// Update
				Set(ref _sprite.scale.current, scale);
			}

			// Sprite Alpha
			if (sprite.alpha > 0)
			{
				// Alpha
				float		alpha	= sprite.alpha - TiMe(_alpha.speed.add_Max);

				// Clamp
				if (alpha < 0)
				{
					// Zero
					Zero(ref alpha);
				}

				// Update
				Sprite_Alpha(ref sprite, alpha);
			}
		}
	}

	// Refresh -----------------------
	void	Refresh()
	{
		// Term
		if (sprite.alpha > 0)
		{
			// Scale
			float		scale			= _sprite.scale.current;

			// Animation
			Animation();

			// Term
			if (_sprite.animation.scale_Offset > 0)
			{
				// Cur
				float		cur_Ratio		= (_sprite.scale.current - _sprite.scale.min) / _sprite.scale.length;
				// cur_Ratio maps current from min..max to 0..1, and curve from 0.15 to 0.5. At
				// current 7 and full pulse the applied scale is 7 - 0.5 = 6.5; at current 2 it is
				// 2 - 0.15 = 1.85.
				float		curve			= _sprite.animation._scale_Offset.min + _sprite.animation._scale_Offset.length * cur_Ratio;

				// Offset
				float		offset			= curve * _sprite.animation.scale_Offset;

				// Add
				scale	-= offset;
			}

			// Apply
			ScaleSet(obj, scale);
		}
	}
	/// <summary>
	/// When Term_Timer_Step_Loop returns true the step's duration is reloaded, since steps 1 and 3
	/// use a different time from 2 and 4. The step then selects the pulse: 1 holds 0, 2 ramps with
	/// timer / time, 3 holds 1, and 4 ramps back down with 1 - timer / time.
	/// </summary>
	void	Animation()
	{
		// Animation
		if (Term_Timer_Step_Loop(ref _sprite.animation.step, 1, _sprite.animation.step_Max, ref _sprite.animation.timer, _sprite.animation.time, true) == true)
		{
			// Time Set
			Animation__Time__Set();
		}

			// Term : None
			if (_sprite.animation.step == 1)
		{
			// Set
			Set(ref _sprite.animation.scale_Offset, 0);
		}
		// Term : Fade
		else if (_sprite.animation.step == 2)
		{
			// Set
			Set(ref _sprite.animation.scale_Offset, _sprite.animation.timer / _sprite.animation.time);
		}
		// Term : Max
		else if (_sprite.animation.step == 3)
		{
			// Max
			Set(ref _sprite.animation.scale_Offset, 1);
		}
		// Term : Fade
		else if (_sprite.animation.step == 4)
		{
			// Sub
			Set(ref _sprite.animation.scale_Offset, 1 - _sprite.animation.timer / _sprite.animation.time);
		}
	}
	/// <summary>
	/// Steps 1 and 3 are holds using stay (0.1); 2 and 4 are fades using fade (0.5).
	/// </summary>
	void	Animation__Time__Set()
	{
		// Term
		if (_sprite.animation.step == 1 || _sprite.animation.step == 3)
		{
			// Set
			Set(ref _sprite.animation.time, _sprite.animation._time.stay);
		}
		else
		{
			// Set
			Set(ref _sprite.animation.time, _sprite.animation._time.fade);
		}
	}

	// Enable ------------------------
	public void	Enable()
	{
		// Active
		Active(mag.camera.view_Mask.root, Global.setting.graphic.is_Mask);
	
		// False
		if (Global.setting.graphic.is_Mask == false)
		{
			// Scale
			Set(ref _sprite.scale.current, _sprite.scale.max);
			// With the mask setting off, scale snaps straight to max and is applied to obj now,
			// because _Update does nothing while the setting is off; turning it back on resumes
			// from the largest scale.
			Set(ref _sprite.scale.target, _sprite.scale.current);
			ScaleSet(obj, _sprite.scale.current);
		}
	}

	// Pivot -------------------------
	public void	Pivot__Scale__Refresh()
	{
		// Camera Default
		float		scale	= cam.cameras[cam._id._default].orthographicSize;

		// Clamp
		if (scale <= _pivot.scale.min)
		{
			// Min
			Set(ref scale, _pivot.scale.min);
		}

		// Scale
		ScaleSet(pivot, scale);
	}
}
