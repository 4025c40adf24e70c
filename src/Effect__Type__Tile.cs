/*
 * Runs three kinds of effect slots owned by eff: flashes over tiles that are placed or removed,
 * falling debris pieces, and explosions. Init must run first. It assigns the type numbers that
 * Debris and Explode compare against, and it builds the debris sprite size table. Tile turns one
 * tile add or remove into one effect per covered cell, and Tile_Set sets up each of those slots.
 * Debris__Tile queues pieces in debris_Tiles, and Debris__Tile__Update releases them a few per
 * call. Debris and Debris__Update then set up each piece and move it against mag.tile's colliders
 * and liquids.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Per-effect state lives in eff.effects[Id], so the methods here take an Id and write through eff.
/// This class keeps only constant tables, the type numbers set by Init, and the debris queue.
/// </summary>
public class Effect__Type__Tile : MyBehaviour
{
    //interface
	public Manager mag;
	public Effect__Manager eff;

    //data
	public __Tile 				__tile 	= new __Tile();
    public _Debris 				_debris = new _Debris();
	public _Debris_Tile 		_debris_Tile = new _Debris_Tile();
	/// <summary>
	/// Queue of pending debris pieces. Debris__Tile__Add appends to it, and Debris__Tile__Update
	/// always takes from index 0, so pieces spawn in the order they were queued.
	/// </summary>
	public List<Debris_Tiles> 	debris_Tiles = new List<Debris_Tiles>();
	public _Explode 			_explode = new _Explode(); 

    //runtime variable
    public class __Tile
    {
        public class Sprite
		{
			public readonly int size	= 18;	
			public readonly int step_Max= 4;
			public readonly float interval = 0.05f;
		}

		public Sprite 	sprite 	= new Sprite();
		public readonly string sprite_Name = "Effect_Tile";
	}

	public class _Debris
	{
		public class _Time
		{
			public readonly float min = 5.0f;
			public readonly float max = 10.0f;
		}

		public class Speed
		{				
			public readonly float x = 75.0f;

			public class Y
			{				
				public readonly float min 	= 50.0f;
				public readonly float max 	= 150.0f;
				/// <summary>
				/// Lower bound for speed.y while falling outside liquid. Each frame gravity lowers
				/// speed.y, and Term__Debris__Update__Movement passes this value as the bound.
				/// </summary>
				public readonly float fall_limit 	= -300.0f;
				public readonly float gravity 		= 200.0f;
			}

			public Y y = new Y();
		}	

		public class Type
		{
			/// <summary>
			/// Left unset by the constructor. Debris__Init__Type fills these from one shared
			/// counter, and Debris compares eff.effects[Id].type against them.
			/// </summary>
			public int small;
			public int middle;
			public int large;
		}	

		public class Size
		{
			public readonly float small 	= 2;
			public readonly float middle 	= 3;
			public readonly float large 	= 4;
		}	

		//0 : width
		//1 : height
		public class Sprites
		{
			public Vector2 size; 		
		}

		public class Sprite
		{
			public class Size
			{
				//front
				public readonly Vector2 _1	= new Vector2(2, 2);
				public readonly Vector2 _2	= new Vector2(2, 2);
				public readonly Vector2 _3	= new Vector2(3, 2);
				public readonly Vector2 _4	= new Vector2(3, 2);
				public readonly Vector2 _5	= new Vector2(3, 3);
				public readonly Vector2 _6	= new Vector2(3, 3);
				public readonly Vector2 _7	= new Vector2(4, 3);
				public readonly Vector2 _8	= new Vector2(4, 3);
				public readonly Vector2 _9	= new Vector2(4, 4);
				public readonly Vector2 _10	= new Vector2(4, 4);
				public readonly Vector2 _11	= new Vector2(5, 4);
				public readonly Vector2 _12	= new Vector2(5, 4);
			}
		
			public Size size = new Size();
		}

		public readonly float alpha_Speed = 1f;
		public _Time _time = new _Time();
		public Speed speed = new Speed();
		public Type type = new Type();
		public Size size = new Size();
		public readonly float rotate = 720f;

		/// <summary>
		/// Twelve empty slots until Debris__Init__Sprite_Size fills them from sprite.size._1 to
		/// _12. Debris indexes this array with the same Number it puts into the sprite name.
		/// </summary>
		public Sprites[] sprites = new Sprites[12];
		public Sprite sprite = new Sprite();
		public readonly string sprite_Name = "Effect_Debris";
	}

	public class _Debris_Tile
	{
		public class Number
		{
			public class Small
			{				
				public readonly int min = 3;
				public readonly int max = 5;
			}

			public class Middle
			{				
				public readonly int min = 7;
				public readonly int max = 10;
			}

			public class Large
			{				
				public readonly int min = 12;
				public readonly int max = 16;
			}
		
			public Small  small 	= new Small();
			public Middle middle 	= new Middle();
			public Large  large 	= new Large();
		}
		
		public Number number = new Number();

		//performance
		//Debris_Tiles
		//生成量が多すぎるので、spawn_Per_Frame1フレームで生成する個数で均等化する
		public int spawn_Per_Frame = 10;	
	}

	public class Debris_Tiles
	{
		public Vector2 position;
		public int type;
		public class _Color
		{		
			public float r;
			public float g;
			public float b;
		}
	
		public _Color _color = new _Color();	
	}

	public class _Explode
	{		
		public class Type
		{
			public int small;
			public int large;
			/// <summary>
			/// Filled after small and large from the same counter in Explode__Init.
			/// </summary>
			public int number;
		}
	
		public class Small
		{		
			public readonly int offset = 1;
			public readonly int size = 20;
			public readonly float scale_Offset = 0.5f;
		}
		
		public class Large
		{		
			public readonly int offset = 2;
			public readonly int size = 40;
		}

		public Type 	type = new Type();	
		public readonly Vector2 	position = Vector2.zero;	
		public Small	small  = new Small();
		public Large	large  = new Large();
		public readonly int 		step_Max = 5;
		public readonly float 		interval = 0.1f;
		public readonly string 		sprite_Name = "Effect_Explode";
	}

    /*
	 * Static
	 */
	public void Init ()
	{
		Debris__Init 	();
		Explode__Init 	();
	}

	/// <summary>
	/// For the tile add id, the footprint is the size of tile Id placed at Position. For the remove
	/// id, the footprint is taken from the tiles already in Tiles at Position, either at one depth
	/// or at every depth. Any other Effect_Id does nothing.
	/// </summary>
	public void Tile (Tile__Manager.Tile[,,] Tiles, int Effect_Id, Vector2 Position, int Depth, int Id = 0)
	{
		if (Effect_Id == eff._id.tile.add)
		{
			int Width  = _Tile.tiles[Id].size.width;
			int Height = _Tile.tiles[Id].size.height;

			Tile_ ((int)Position.x, (int)Position.y, Width, Height);
		}
		else if (Effect_Id == eff._id.tile.remove)
		{
			// Collects one Rect per non-empty tile across all depths at this cell. Each Rect is
			// keyed by the tile's origin, so a multi-cell tile is covered in full even when
			// Position is not its origin.
			if (Depth == depth_All)
			{
				// eff.temp.rects is shared scratch storage, so it is cleared before each use.
				eff.temp.rects.Clear();

				for (int i = 0; i < _Tile.depth.number; ++i)
				{
					// Each cell stores the origin of the tile covering it. The id is then read at
					// that origin cell, not at Position.
					int Tile_X = Tiles[(int)Position.x, (int)Position.y, i].origin.x;
					int Tile_Y = Tiles[(int)Position.x, (int)Position.y, i].origin.y;
					int Tile_Id = Tiles[Tile_X, Tile_Y, i].id;
						
					if (Tile_Id != _Tile.id.empty)					
					{
						eff.temp.rects.Add(new Rect());
						int Arrangement = eff.temp.rects.Count - 1;							
						eff.temp.rects[Arrangement] = new Rect(Tile_X, Tile_Y, 
                            _Tile.tiles[Tile_Id].size.width, 
                            _Tile.tiles[Tile_Id].size.height);
					}
				}			
			
				//depth_All数値生成	
				if (eff.temp.rects.Count.Inside(0, 20))
				{				
					// Tiles extend downward from their origin, so Bottom is y minus (height - 1).
					// Example: rects (10,20,w2,h3) and (9,21,w1,h1) give Top 21, Left 9, Bottom 18
					// and Right 11.
					int Top    	= (int)eff.temp.rects[0].y;
					int Left   	= (int)eff.temp.rects[0].x;
					int Bottom 	= (int)eff.temp.rects[0].y - ((int)eff.temp.rects[0].height - 1);
					int Right  	= (int)eff.temp.rects[0].x + ((int)eff.temp.rects[0].width  - 1);

					if (eff.temp.rects.Count > 1)	
					{
						for (int i = 1; i < eff.temp.rects.Count; ++i)
						{
							if (eff.temp.rects[i].y > Top)
							{
								Set (ref Top, (int)eff.temp.rects[i].y);
							}

							if (eff.temp.rects[i].x < Left)
							{
								Set (ref Left, (int)eff.temp.rects[i].x);
							}

							{
								int Temp = (int)eff.temp.rects[i].y - (((int)eff.temp.rects[i].height) - 1);

								if (Temp < Bottom)
								{
									Set (ref Bottom, Temp);
								}
							}

							{
								int Temp = (int)eff.temp.rects[i].x + (((int)eff.temp.rects[i].width) - 1);

								if (Temp > Right)
								{
									Set (ref Right, Temp);
								}
							} 
						}
					}

					{
						// Continuing that example, Width is 11 - 9 + 1 = 3 and Height is 21 - 18 +
						// 1 = 4. Tile_ then flashes a 3 by 4 block starting at (9,21).
						int Width = Right - Left + 1;
					
						{
							int Height = (Top - Bottom) + 1;
							Tile_ (Left, Top, Width, Height);	
						}
					}		
				}
			}
			else
			{
				// Same origin lookup as above, limited to one depth. The footprint is the size of
				// the tile found there.
				int Tile_X = Tiles[(int)Position.x, (int)Position.y, Depth].origin.x;
				int Tile_Y = Tiles[(int)Position.x, (int)Position.y, Depth].origin.y;
                int Tile_Id = Tiles[Tile_X, Tile_Y, Depth].id;
                int Width = _Tile.tiles[Tile_Id].size.width;
                int Height = _Tile.tiles[Tile_Id].size.height;

				Tile_ (Tile_X, Tile_Y, Width, Height);								
			}
		}	
	}

	private void Tile_ (int X, int Y, int Width, int Height)
	{	
		// Walks the block rightward from X and downward from Y, and sends one tile-add effect to
		// eff for each cell.
		for (int x = 0; x < Width; ++x)
		{			
			for (int y = 0; y < Height; ++y)
			{						
				int Tile_X = X + x;
				// Only X wraps around the world width. Y is used as given.
				Loop (ref Tile_X, mag.tile.world_Size.width);

				int Tile_Y = Y - y;

				// Tile indices are turned into pixels with TPS, plus half of _Tile.pixel_Size.
				// Elsewhere pixel positions are divided by _Tile.pixel_Size to get back to tile
				// indices.
				Vector2 Effect_Position = new Vector2(Tile_X.TPS() + _Tile.pixel_Size.Half(), Tile_Y.TPS() + _Tile.pixel_Size.Half());
				
				eff._Set (eff._id.tile.add, Effect_Position, 0);
			}
		}		
	}

	/// <summary>
	/// Sets up an effect slot created by Tile_: pivot, tile sprite name, size 18, front effect
	/// depth, and a 4-step animation at 0.05 per step.
	/// </summary>
	public void Tile_Set (int Id)
	{
		eff.Set__Offset__Pivot_Position (Id);
		eff.Set__Sprite__Name (Id, __tile.sprite_Name);
		eff._Sprite_Size (Id, __tile.sprite.size);
		eff._Sprite_Depth (Id, _Sprite.depth.effect_Front.front);
		eff.Set__Sprite__Step_Max (Id, __tile.sprite.step_Max);
		eff.Set__Sprite__Time (Id, __tile.sprite.interval);
	}

	/// <summary>
	/// True for both the tile add id and the tile remove id. Both ids use the same tile effect
	/// setup.
	/// </summary>
	public bool Term__Tile (int Id)
	{
		if (Id == eff._id.tile.add || Id == eff._id.tile.remove)
		{
			return true;
		}

		return false;
	}

	private void Debris__Init ()
	{
		Debris__Init__Type 	();
		Debris__Init__Sprite_Size 	();
	}	

	/// <summary>
	/// The counter starts at -1 and is passed by ref to every Order call in turn. This gives small,
	/// middle and large their values in that order.
	/// </summary>
	private void Debris__Init__Type ()
	{
		int Value = -1;
		Order (ref Value, ref _debris.type.small);
		Order (ref Value, ref _debris.type.middle);
		Order (ref Value, ref _debris.type.large);
	}

	private void Debris__Init__Sprite_Size ()
	{
		// Creates all twelve entries before the Set calls write their size fields.
		for (int i = 0; i < _debris.sprites.Length; ++i)
		{
			_debris.sprites[i] = new _Debris.Sprites();
		}

		// After this table is copied, _debris.sprite is set to null. Debris__Init__Sprite_Size can
		// therefore run only once per instance.
		int Value = 0;
		Set (ref _debris.sprites[Value].size, _debris.sprite.size._1); Value++;
		Set (ref _debris.sprites[Value].size, _debris.sprite.size._2); Value++;
		Set (ref _debris.sprites[Value].size, _debris.sprite.size._3); Value++;
		Set (ref _debris.sprites[Value].size, _debris.sprite.size._4); Value++;
		Set (ref _debris.sprites[Value].size, _debris.sprite.size._5); Value++;
		Set (ref _debris.sprites[Value].size, _debris.sprite.size._6); Value++;
		Set (ref _debris.sprites[Value].size, _debris.sprite.size._7); Value++;
		Set (ref _debris.sprites[Value].size, _debris.sprite.size._8); Value++;
		Set (ref _debris.sprites[Value].size, _debris.sprite.size._9); Value++;
		Set (ref _debris.sprites[Value].size, _debris.sprite.size._10); Value++;
		Set (ref _debris.sprites[Value].size, _debris.sprite.size._11); Value++;
		Set (ref _debris.sprites[Value].size, _debris.sprite.size._12); Value++;

		//Spriteは使わないため解放
		_debris.sprite = null;
	}

	/*
	 * Debris
	 */
	public void Debris (int Id)
	{
		//全タイプ個別
		eff.Set__Offset__Pivot_Position (Id);

		//共通
		eff.Set__Time (Id, Random.Range(_debris._time.min, _debris._time.max));
		// Unity's float Random.Range includes both ends, so the horizontal speed falls between -75
		// and 75.
		eff.Set__Speed__X (Id, Random.Range(_debris.speed.x.Opposite(), _debris.speed.x));

		// The sign of the speed picks the direction. A speed of exactly zero counts as right.
		if (eff.effects[Id].speed.x >= 0)
		{
			Set (ref eff.effects[Id].direction, right);
		}
		else
		{
			Set (ref eff.effects[Id].direction, left);
		}

		eff.Set__Speed__Y (Id, Random.Range(_debris.speed.y.min, _debris.speed.y.max));
		eff.Set__Sprite__Rotate (Id, Random.Range(_debris.rotate.Opposite(), _debris.rotate));

		// The hitbox size depends on the type: small 2, middle 3, large 4. A type matching none of
		// them keeps whatever size the slot already has.
		if (eff.effects[Id].type == _debris.type.small)
		{
			eff.Set__Size (Id, _debris.size.small);
		}	
		else if (eff.effects[Id].type == _debris.type.middle)
		{
			eff.Set__Size (Id, _debris.size.middle);
		}	
		else if (eff.effects[Id].type == _debris.type.large)
		{
			eff.Set__Size (Id, _debris.size.large);
		}	

		if (Random_Alternative())
		{
			eff.Set__Pivot__Scale__X (Id, 1);
		}
		else
		{
			eff.Set__Pivot__Scale__X (Id, -1);
		}

		eff.Set__Sprite__Angle (Id, Random.Range(0, 360));

		int Number = 0;

		// The int Random.Range excludes its upper bound. Small picks index 0 to 3, middle 4 to 6
		// and large 8 to 10, and the sprite name suffix is Number + 1.
		if (eff.effects[Id].type == _debris.type.small)
		{
			Set (ref Number, Random.Range(0, 4));
		}	
		else if (eff.effects[Id].type == _debris.type.middle)
		{
			Set (ref Number, Random.Range(4, 7));
		}
		else if (eff.effects[Id].type == _debris.type.large)
		{
			Set (ref Number, Random.Range(8, 11));
		}

		eff.Set__Sprite__Name (Id, _debris.sprite_Name + str_Underline + (Number + 1).ToString());
		eff._Sprite_Size (Id, _debris.sprites[Number].size);

		eff.Set__Sprite__Step__Zero (Id);

		// A coin flip puts the piece either behind the scene or on the back layer of the front
		// effects.
		if (Random_Alternative())
		{
			eff._Sprite_Depth (Id, _Sprite.depth.effect_Back);
		}	
		else
		{
			eff._Sprite_Depth (Id, _Sprite.depth.effect_Front.back);
		}
	}

	/// <summary>
	/// step_Second acts as a state. At 0 the piece moves and collides, and at 1 it rests until the
	/// ground under it goes away. The value 2, set when it falls below the world, matches no
	/// branch, so only the timer keeps running.
	/// </summary>
	public void Debris__Update (int Id)
	{
		Debris__Update__Timer (Id);
		
		// Position_Prev is saved before the move so the contact checks can test whether an edge
		// crossed a tile border during this frame.
		if (eff.effects[Id].step_Second == 0)
		{
			Vector2 Position_Prev = eff.effects[Id].position;

			int Tile_Id_Middle = 0;

			if (Term__Debris__Update__Movement (ref Tile_Id_Middle, Id))
			{
				Debris__Update__Contact__Horizontal (Id, Position_Prev);

				Debris__Update__Contact__Vertical (Id, Position_Prev, Tile_Id_Middle);

				return;
			}
			else	
			{
				// The movement step fails when the piece's tile row is outside the world. The
				// piece is then stopped and put at rest.
				One (ref eff.effects[Id].step_Second);
				Debris__Movement__Stop (Id);
			}
		}
		else if (eff.effects[Id].step_Second == 1)
		{
			// A resting piece starts falling again once Term__Debris__Contact__Ground finds no
			// collider top under it.
			if (!Term__Debris__Contact__Ground (Id))
			{
				Zero (ref eff.effects[Id].step_Second);
			}
		}
	}		

	private void Debris__Update__Timer (int Id)
	{
		//Timer
		if (eff.effects[Id].step == 0)
		{
			// Step 0 waits out the random 5 to 10 second lifetime. After that the sprite fades
			// out.
			Term_Timer_Step (ref eff.effects[Id].step, ref eff.effects[Id].timer, eff.effects[Id].time, true);
		}
		else
		{		
			//合計1秒で透明になる速度に設定
			//区切りが良い数値にしたい、1 / x
			eff.effects[Id]._sprite.alpha -= _debris.alpha_Speed.TiMe();

			// alpha_Speed is 1 and is scaled by TiMe each frame, so a full alpha of 1 fades over
			// about one second. At zero or below, eff.End frees the slot.
			if (eff.effects[Id]._sprite.alpha <= 0)
			{
				eff.End (Id);

				return;
			}
		}
	}	

	/// <summary>
	/// Moves the piece by its speed scaled with TiMe, spins it, and applies gravity. It returns
	/// false without moving when the current tile row lies outside the world. Tile_Id_Middle
	/// receives the tile id at the piece's center, which the vertical contact checks use.
	/// </summary>
	private bool Term__Debris__Update__Movement (ref int Tile_Id_Middle, int Id)
	{
		float Speed_X = eff.effects[Id].speed.x.TiMe();
		float Speed_Y = eff.effects[Id].speed.y.TiMe();

		int Tile_X = mag.tile.X__Loop((int)(eff.effects[Id].position.x / _Tile.pixel_Size));
		int Tile_Y = (int)(eff.effects[Id].position.y / _Tile.pixel_Size);

		// Terrain lookups use the depth where the blue_A water tile lives, so liquid tiles can be
		// detected at that layer.
		int Depth  = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth; //水かロック

		if (mag.tile.Inside__World__Y(Tile_Y))
		{
			Set (ref Tile_Id_Middle, mag.tile.tiles[Tile_X, Tile_Y, Depth].id);

			// The speed ratio applies only while the piece is not rising. A piece moving upward
			// inside liquid keeps its full speed.
			if (eff.effects[Id].speed.y <= 0 && mag.tile.term.Interact__Liquid (Tile_Id_Middle))
			{
				Set (ref Speed_X, Speed_X * mag.physics._interact.liquid.speed_Ratio.x);
				Set (ref Speed_Y, Speed_Y * mag.physics._interact.liquid.speed_Ratio.y);
			}

			eff.Set__Position__Add (Id, new Vector2(Speed_X, Speed_Y), true);
			eff.Set__Sprite__Angle__Add (Id, eff.effects[Id]._sprite.rotate.TiMe());

			//落下速度の設定
			//落下限界に達してなければ、徐々に落下速度を上げる
			if (!mag.tile.term.Interact__Liquid (Tile_Id_Middle))
			{			
				// Inside liquid, speed.y is left as it is, so a sinking piece keeps a steady
				// speed. Outside liquid it is lowered toward fall_limit (-300).
				if (eff.effects[Id].speed.y > _debris.speed.y.fall_limit)
				{
					float Calculation = eff.effects[Id].speed.y - _debris.speed.y.gravity.TiMe();

					Check_Target_Bigger (ref eff.effects[Id].speed.y, Calculation, _debris.speed.y.fall_limit);
				}
			}

			return true;
		}

		return false;
	}	

	private void Debris__Movement__Stop (int Id)
	{
		eff.Set__Speed__Zero (Id);
		// Speed drops to zero, but the spin is halved and not stopped.
		eff.Set__Sprite__Rotate (Id, eff.effects[Id]._sprite.rotate.Half());
	}

	private void Debris__Update__Contact__Horizontal (int Id, Vector2 Position_Prev)
	{
		if (Term__Debris__Contact__Horizontal (Id, Position_Prev))
		{
			// On a wall hit the direction flips and the piece bounces back at three quarters of
			// its speed, for example 60 becomes -45. The spin is halved and reversed.
			eff.Set__Direction (Id, eff.effects[Id].direction.Opposite());
			eff.Set__Speed__X (Id, eff.effects[Id].speed.x.Opposite() * 0.75f);
			eff.Set__Sprite__Rotate (Id, eff.effects[Id]._sprite.rotate.Half().Opposite());
		}
	}

	private bool Term__Debris__Contact__Horizontal (int Id, Vector2 Position_Prev)
	{			
		//整数地形内確認
		if (eff.effects[Id].speed.x != 0)
		{
			// The edge used for the test is the piece's center plus half its width times
			// direction. This is its right edge when moving right and its left edge when moving
			// left.
			float Hitbox_Front 	= eff.effects[Id].size.x.Half() * eff.effects[Id].direction;

			float Margin_Prev = Position_Prev.x + Hitbox_Front;
			float Margin_New  = eff.effects[Id].position.x + Hitbox_Front;

			// Both edges wrap around the world width in pixels, so a crossing at the seam maps to
			// tile columns inside the grid.
			Loop (ref Margin_Prev, (float)mag.tile.world_Size.width.TPS());
			Loop (ref Margin_New, (float)mag.tile.world_Size.width.TPS());

			int Tile_X = (int)(Margin_New / _Tile.pixel_Size); //現在地のフルサイズ数値を指す
			int Tile_Y = (int)(eff.effects[Id].position.y / _Tile.pixel_Size);

			if (mag.tile.Inside__World__Y(Tile_Y))
			{
				if (eff.effects[Id].direction == right)
				{
					if (mag.tile.Term__Collider__Border__Left__Solid (mag.tile.colliders[Tile_X, Tile_Y]))
					{
						float Border = Tile_X.TPS();

						// A hit counts only when the edge moves from at or before the tile's left
						// border to at or past it during this frame. Being inside a tile is not
						// enough.
						if (Margin_Prev <= Border && Margin_New >= Border)
						{
							return true;
						}
					}
				}
				else if (eff.effects[Id].direction == left)
				{
					if (mag.tile.Term__Collider__Border__Right__Solid (mag.tile.colliders[Tile_X, Tile_Y]))
					{
						float Border = (Tile_X + 1).TPS();

						if (Margin_Prev >= Border && Margin_New <= Border)
						{
							return true;
						}
					}
				}
			}
			else
			{
				// A row outside the world counts as a wall, so the piece bounces.
				return true;
			}
		}

		return false;
	}

	private void Debris__Update__Contact__Vertical (int Id, Vector2 Position_Prev, int Tile_Id_Middle)
	{			
		// Rising pieces test their top edge and falling or still pieces test their bottom edge. A
		// ceiling hit sends the piece down at a quarter of its speed, for example 100 becomes -25.
		if (eff.effects[Id].speed.y > 0)
		{
			if (Term__Debris__Contact__Top (Id, Position_Prev, mag.tile.term.Interact__Liquid (Tile_Id_Middle)))
			{
				eff.Set__Speed__Y (Id, eff.effects[Id].speed.y.Opposite() * 0.25f);
				eff.Set__Sprite__Rotate (Id, eff.effects[Id]._sprite.rotate.Half());
			}
		}
		else
		{
			if (Term__Debris__Contact__Bottom (Id, Position_Prev, mag.tile.term.Interact__Liquid (Tile_Id_Middle)))
			{
				One (ref eff.effects[Id].step_Second);
				Debris__Movement__Stop (Id);
			}
		}
	}

	private bool Term__Debris__Contact__Top (int Id, Vector2 Position_Prev, bool Is_Liquid)
	{			
		//半分サイズの計算
		float Hitbox_Top = eff.effects[Id].size.y.Half(); //0.5f
	
		//上の部分が境界線に触れているかを確認		
		float Margin_Prev = Position_Prev.y + Hitbox_Top; 
		// The top edge is half the size above the center. Its row is the one the edge has just
		// entered, and Border is that row's lower edge in pixels.
		float Margin_New  = eff.effects[Id].position.y + Hitbox_Top; 
		
		//真上の地形を指すためにfloatをintに変更
		int Tile_X = (int)(eff.effects[Id].position.x / _Tile.pixel_Size); //真上の地形までのXを指す
		Loop (ref Tile_X, mag.tile.world_Size.width);

		int Tile_Y = (int)(Margin_New / _Tile.pixel_Size); //1f.TPS で境界線を指す

		//上の地形が何なのかを確認
		float Border = Tile_Y.TPS();
		 
		if (mag.tile.Inside__World__Y(Tile_Y))
		{
			if (mag.tile.Term__Collider__Border__Bottom__Solid (mag.tile.colliders[Tile_X, Tile_Y]))
			{
				if (Margin_Prev <= Border && Margin_New >= Border)
				{
					// Only pushes the position back when it went past the border. A piece exactly
					// on the border is left in place.
					if (eff.effects[Id].position.y > Border)
					{
						eff.Set__Position__Y (Id, Border);
					}

					return true;
				}
			}
			else if (Is_Liquid)
			{									
				//水中でのTop境界線越え
				if (Term__Debris__Contact__Top__Across_Border (Margin_Prev, Margin_New, Tile_Y.TPS()))
				{
					int Depth = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;
					int Tile_Id = mag.tile.tiles[Tile_X, Tile_Y, Depth].id;

					if (!mag.tile.term.Interact__Liquid (Tile_Id))
					{
						// A splash plays when a rising piece, currently in liquid, carries its top
						// edge into a non-liquid tile.
						Debris__Update__Across_Border__Effect (Id, Tile_Id, Tile_Y.TPS());
					}
				}
			}
		}
		else 
		{
			// Above the world, the piece is placed one pixel under the border and treated as
			// hitting a ceiling.
			eff.Set__Position__Y (Id, Border - 1f);
			
			return true;
		}

		return false;
	}	

	private bool Term__Debris__Contact__Top__Across_Border (float Margin_Prev, float Margin_New, float Border)
	{
		// Together the two branches are true when the margin goes from at or below Border to at or
		// above it, unless both values equal Border. A margin resting exactly on the border
		// therefore does not fire.
		if (Margin_Prev < Border && Margin_New >= Border)
		{
			//上方向
			return true;
		}
		else if (Margin_Prev <= Border && Margin_New > Border)
		{
			//下方向
			return true;
		}

		return false;
	}	

	private bool Term__Debris__Contact__Bottom (int Id, Vector2 Position_Prev, bool Is_Liquid)
	{	
		//半サイズ
		float Hitbox_Bottom = eff.effects[Id].size.y.Half(); //0.5f

		//下の部分が境界線に触れているかを確認
		float Margin_Prev = Position_Prev.y - Hitbox_Bottom; 
		float Margin_New  = eff.effects[Id].position.y - Hitbox_Bottom; 

		//真下の地形を指すためにfloatをintに変更
		int Tile_X = (int)(eff.effects[Id].position.x / _Tile.pixel_Size);
		Loop (ref Tile_X, mag.tile.world_Size.width);

		int Tile_Y = (int)(Margin_New / _Tile.pixel_Size); //真下に触れている地形数値を指す
	
		// The bottom edge lies inside row Tile_Y, so the border it lands on is the top of that
		// row, which is row Tile_Y + 1 in pixels.
		float Border = (Tile_Y + 1).TPS();

		//下の地形が何なのかを確認
		if (mag.tile.Inside__World__Y(Tile_Y))
		{
			// Ground is any collider whose top border is enabled. Crossing it stops the fall, and
			// the piece is clamped onto it if it sank below.
			if (mag.tile.colliders[Tile_X, Tile_Y][mag.tile._collider.border.top.enable])
			{
				//結合： エフェクトが地形にめり込まないよう、移動数値を分数単位にした。

				if (Margin_Prev >= Border && Margin_New <= Border)
				{
					if (eff.effects[Id].position.y < Border)
					{
						eff.Set__Position__Y (Id, Border);
					}

					return true;
				}
			}
			else if (!Is_Liquid)
			{
				//空気 -> 水の移り変わりがあったらエフェクトを再生				
				if (Term__Debris__Contact__Bottom__Across_Border (Margin_Prev, Margin_New, (Tile_Y + 1).TPS()))
				{
					// A falling piece outside liquid makes a splash only when the tile below it is
					// liquid. Liquid to liquid moves stay silent.
					int Depth = _Tile.tiles[_Tile.id.nature.element.water.blue_A].depth;
					int Tile_Id = mag.tile.tiles[Tile_X, Tile_Y, Depth].id;

					//水中 -> 水中は再生しない
					if (mag.tile.term.Interact__Liquid (Tile_Id))
					{
						Debris__Update__Across_Border__Effect (Id, Tile_Id, 
                            (Tile_Y + 1).TPS());
					}
				}
			}
		}
		else 
		{
			// Below the world, the piece is placed on the border, marked with step_Second 2 and
			// stopped. It still returns false, so the caller does not also set state 1.
			eff.Set__Position__Y (Id, Border);			
			Set (ref eff.effects[Id].step_Second, 2);
			Debris__Movement__Stop (Id);
		}

		return false;
	}	

	private bool Term__Debris__Contact__Bottom__Across_Border (float Margin_Prev, float Margin_New, float Border)
	{
		// This mirrors the top check. It is true when the margin goes from at or above Border to
		// at or below it, unless both values equal Border.
		if (Margin_Prev > Border && Margin_New <= Border)
		{
			//下方向
			return true;
		}
		else if (Margin_Prev >= Border && Margin_New < Border)
		{
			//上方向
			return true;
		}

		return false;
	}	

	private void Debris__Update__Across_Border__Effect (int Id, int Tile_Id, float Border)
	{
		int Type = 0;

		// Type stays 0 when the tile is neither water nor lava.
		if (mag.tile.term.Interact__Water (Tile_Id))
		{
			Set (ref Type, mag.physics._interact.liquid.type.water);
		}
		else if (mag.tile.term.Interact__Lava (Tile_Id))
		{
			Set (ref Type, mag.physics._interact.liquid.type.lava);
		}

		Vector2 Effect_Position = new Vector2(eff.effects[Id].position.x, Border);

		eff.Set__Type (mag.effect._id.liquid.splash_Small, Effect_Position, Type, 0);

		// The int Random.Range(0, 2) yields 0 or 1, so each ripple sound has an even chance.
		int Number = Random.Range(0, 2);

		if (Number == 0)
		{
			mag.sound.Play (_Sound._id.se.water_Ripple_1, Effect_Position);
		}
		else 
		{
			mag.sound.Play (_Sound._id.se.water_Ripple_2, Effect_Position);
		}
	}

	/// <summary>
	/// Used while resting. It is true when the bottom edge sits on a collider with an enabled top,
	/// or when the bottom edge's row is outside the world. Because of the second case, a piece that
	/// left the world stays at rest.
	/// </summary>
	private bool Term__Debris__Contact__Ground (int Id)
	{	
		//半サイズ
		float Hitbox_Bottom = eff.effects[Id].size.y.Half(); 

		float Position_XB = eff.effects[Id].position.x; 
		
		//左下の部分を指す
		float Position_YB = eff.effects[Id].position.y - Hitbox_Bottom;

		//下の部分に地形があるか &全タイプ	
		int Tile_X = (int)(Position_XB / _Tile.pixel_Size); 
		Loop (ref Tile_X, mag.tile.world_Size.width);

		int Tile_Y = (int)(Position_YB / _Tile.pixel_Size); 

		if (!mag.tile.Inside__World__Y(Tile_Y))
		{
			return true;
		}

		if (mag.tile.colliders[Tile_X, Tile_Y][mag.tile._collider.border.top.enable])
		{
			return true;
		}

		return false;
	}

    /*
	 * Debris_Tile
	 */
    public void Debris__Tile (Vector2 Position_Tile_World, int Tile_Id)
	{
		// Queues a burst of debris for a removed tile. Every piece starts at one point worked out
		// from the tile's origin and size, and takes a random color from the tile's debris
		// palette.
		int Tile_Width   = _Tile.tiles[Tile_Id].size.width;
		int Tile_Height  = _Tile.tiles[Tile_Id].size.height;

		// Example: a 2 by 2 tile at (10,20) gives x = 11 tiles, wrapped around the world width. It
		// gives y = 20 + 0.5 - 1 = 19.5 tiles, and both are converted to pixels with TPS.
		float Calculation_X = (Position_Tile_World.x + Tile_Width.Half()).TPS();
		Loop (ref Calculation_X, (float)mag.tile.world_Size.width.TPS());

		float Effect_Position_X = Calculation_X;				

		float Effect_Position_Y = (Position_Tile_World.y + 0.5f - Tile_Height.Half()).TPS();				

		Vector2 Effect_Position = new Vector2(Effect_Position_X, Effect_Position_Y);

		//Debris_Tiles数値を保持
		int Number = 0;

		// Each upper bound has 1 added because the int Random.Range excludes it. This gives 3 to
		// 5, 7 to 10 or 12 to 16 pieces, and 0 pieces if the quantity matches none of them.
		if (_Tile.tiles[Tile_Id].debris.quantity == _Tile.debris.small)
		{
			Set (ref Number, Random.Range(_debris_Tile.number.small.min, _debris_Tile.number.small.max + 1));
		}
		else if (_Tile.tiles[Tile_Id].debris.quantity == _Tile.debris.middle)
		{
			Set (ref Number, Random.Range(_debris_Tile.number.middle.min, _debris_Tile.number.middle.max + 1));
		}
		else if (_Tile.tiles[Tile_Id].debris.quantity == _Tile.debris.large)
		{
			Set (ref Number, Random.Range(_debris_Tile.number.large.min, _debris_Tile.number.large.max + 1));
		}	
	
		//いくつかの大きいタイプを混ぜる
		int Top_1 = 0;
		int Top_2 = 0;

		// For a large quantity of 14, Top_1 is 4 and Top_2 is 2. Indices 0 to 4 become large and
		// the remaining nine become small. For a small quantity of 5, Top_1 is 0 and Top_2 is 2,
		// giving one large, two middle and two small.
		if (_Tile.tiles[Tile_Id].debris.quantity == _Tile.debris.large)
		{
			Set (ref Top_1, (int)(Number / 3.5f)); //大
			Set (ref Top_2, Number / 5); //中
		}
		else
		{
			Zero (ref Top_1);
			Set (ref Top_2, (int)(Number / 2.5f)); //中	
		}

		//待機列にエフェクトを保持
		for (int i = 0; i < Number; ++i)
		{
			// The colors list must be non-empty, because an empty range would make index 0
			// invalid.
			int Color_Number = Random.Range(0, _Tile.tiles[Tile_Id].debris.colors.Count);
			Color Debris_Color = _Tile.tiles[Tile_Id].debris.colors[Color_Number];

			if (i <= Top_1)
			{
				Debris__Tile__Add (Effect_Position, _debris.type.large, Debris_Color.r, Debris_Color.g, Debris_Color.b);
			}
			else if (i <= Top_2)
			{
				Debris__Tile__Add (Effect_Position, _debris.type.middle, Debris_Color.r, Debris_Color.g, Debris_Color.b);
			}
			else 
			{
				Debris__Tile__Add (Effect_Position, _debris.type.small, Debris_Color.r, Debris_Color.g, Debris_Color.b);
			}
		}		
	}	

	private void Debris__Tile__Add (Vector2 Position, int Type, float Color_R, float Color_G, float Color_B)
	{	
		// Appends one queue entry and fills it in place through Last(debris_Tiles.Count).
		debris_Tiles.Add(new Debris_Tiles());

		int Arrangement = Last(debris_Tiles.Count);

		Set (ref debris_Tiles[Arrangement].position, Position);
		Set (ref debris_Tiles[Arrangement].type, Type);
		Set (ref debris_Tiles[Arrangement]._color.r, Color_R);
		Set (ref debris_Tiles[Arrangement]._color.g, Color_G);
		Set (ref debris_Tiles[Arrangement]._color.b, Color_B);
	}

	public void Debris__Tile__Update ()
	{
		// Spawns up to spawn_Per_Frame queued pieces per call, so a large burst is spread across
		// frames.
		if (debris_Tiles.Count > 0)
		{
			//1フレームに複数エフェクトが再生しないように調整
			//Debris_Tilesは　for文で均等に再生する
			for (int i = 0; i < _debris_Tile.spawn_Per_Frame; ++i)
			{
				int Number = 0;	

				{										
					eff.Set__Type__Color (eff._id.debris, debris_Tiles[Number].position, debris_Tiles[Number].type, debris_Tiles[Number]._color.r, debris_Tiles[Number]._color.g, debris_Tiles[Number]._color.b, 0);
				}
		
				// When the entry just spawned is the last one, the list is cleared and the call
				// returns. The loop therefore never reads index 0 of an empty list.
				if (debris_Tiles.Count == 1)
				{
					debris_Tiles.Clear();
					
					return;
				}
				
				debris_Tiles.RemoveAt (Number);
			}
		}
	}

    /*
	 * Explode
	 */
    private void Explode__Init ()
	{
		// Uses the same counter scheme as Debris__Init__Type. Small, large and number receive
		// successive values in that order.
		int Value = -1;

		//全タイプ個別
		Order (ref Value, ref _explode.type.small);
		Order (ref Value, ref _explode.type.large);

		//共通
		Order (ref Value, ref _explode.type.number);
	}

	public void Explode (int Id)
	{
		eff.Set__Pivot__Position (Id, _explode.position);

		//Sprite Size
		if (eff.effects[Id].type == _explode.type.small)
		{
			eff.Set__Offset (Id, _explode.small.offset);
			eff.Set__Sprite__Name (Id, _explode.sprite_Name + str_Small);
			eff._Sprite_Size (Id, _explode.small.size);

			//1f ± 50%のスケールを仮定。ランダムで決まる
			float Scale = Random.Range(1f - _explode.small.scale_Offset, 1f + _explode.small.scale_Offset);
			// Only small explosions get a random uniform scale, from 0.5 to 1.5. Large ones keep
			// the slot's current scale.
			eff.Set__Pivot__Scale (Id, Scale);			
		}
		else if (eff.effects[Id].type == _explode.type.large)
		{
			// Large explosions use offset 2 and a 40 pixel sprite. A type that is neither small
			// nor large keeps the slot's current offset, name and size.
			eff.Set__Offset (Id, _explode.large.offset);
			eff.Set__Sprite__Name (Id, _explode.sprite_Name + str_Large);
			eff._Sprite_Size (Id, _explode.large.size);
		}

		eff.Set__Sprite__Angle (Id, Random.Range(0f, 360f));
		eff._Sprite_Depth (Id, _Sprite.depth.effect_Front.front);

		//spriteのstep等を入力
		eff.Set__Sprite__Step_Max (Id, _explode.step_Max);
		eff.Set__Sprite__Time (Id, _explode.interval);
	}
}
