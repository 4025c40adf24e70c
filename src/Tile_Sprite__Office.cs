/*
 * Chooses and colors the sprites of office tiles from their id. _Set tests the id against each
 * family in a fixed order (water bucket, chair, whiteboard, light tube, closed blinds, open
 * blinds) and hands it to the first match, falling back to a bare refresh. Handlers that receive
 * the tile grid first set up neighbour matching with Same_Container and a Same_Slot call, and most
 * then run a Check_Same call. Light tubes and blinds share their naming and coloring step with a
 * _Slot entry point that takes only the id and skips the neighbour check. Sprite names are reset
 * and suffixed before the refresh, and wherever colors are set they follow it.
 */
using UnityEngine;

public class Tile_Sprite__Office : MyBehaviour {
	public Manager mag;

	public Tile_Sprite__Manager ts;

	/// <summary>
	/// Each nested holder keeps the fixed base sprite name of one office item, which the handlers
	/// below pass on before suffixes are appended.
	/// </summary>
	public _Water_Bucket _water_Bucket = new _Water_Bucket();
	public class _Water_Bucket {
		public readonly string sprite_Name = "Tile_Water_Bucket";
	}
	public _Chair _chair = new _Chair();
	public class _Chair {
		public readonly string sprite_Name = "Tile_Office_Chair";
	}
	public _Whiteboard _whiteboard = new _Whiteboard();
	public class _Whiteboard {
		public readonly string sprite_Name = "Tile_Whiteboard";
	}
	public _Light_Tube _light_Tube = new _Light_Tube();
	public class _Light_Tube {
		public readonly string sprite_Name = "Tile_Light_Tube";
	}
	/// <summary>
	/// Blinds hold two base names, one per state, because closed and open blinds build their two
	/// layers differently.
	/// </summary>
	public _Blinds _blinds = new _Blinds();
	public class _Blinds {
		public Sprite_Name sprite_Name = new Sprite_Name();
		public class Sprite_Name {
			public readonly string close = "Tile_Blinds_Close";
			public readonly string open = "Tile_Blinds_Open";
		}
	}

	/// <summary>
	/// The first matching test wins. Chairs are handled from the id alone, without the grid or
	/// position. An id that no test accepts reaches a refresh with no arguments, so no sprite name
	/// is set for it here.
	/// </summary>
	public void _Set(Tile__Manager.Tile[,,] Tiles, int Depth, 
	int X, int Y, int I, int J, int Id) {
		if (Term_Water_Bucket(Id)) {
			Water_Bucket(Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Chair(Id)) {
			Chair(Id);
		} else if (Term_Whiteboard(Id)) {
			Whiteboard(Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Light_Tube(Id)) {
			Light_Tube(Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Blinds_Close(Id)) {
			Blinds_Close(Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Blinds_Open(Id)) {
			Blinds_Open(Tiles, Depth, X, Y, I, J, Id);
		} else {
			ts._Sprite_Refresh();
		}
	}

	// Water Bucket
	private bool Term_Water_Bucket(int Id) {
		if (Id == _Tile.id.office.water_Bucket) {
			return true;
		} 
		return false;
	}
	private void Water_Bucket(Tile__Manager.Tile[,,] Tiles, int Depth, 
	int X, int Y, int I, int J, int Id) {
		// Sprite Name
		ts._Set_Sprite_Name(_water_Bucket.sprite_Name);

		// Unlike the whiteboard, light tube and blinds, no Check_Same call follows this setup; the
		// only neighbour read is the water cooler check below.
		ts.Same_Container(2);
		ts.Same_Slot_Vertical();
		
		// Water Cooler Check
		int y_Bottom_1 = Y - 1;
		// Y - 1 is the row below. Tiles is indexed there only when Inside__World__Y accepts that
		// row; otherwise the cooler test is skipped and the bottom flag keeps whatever value it
		// already had.
		if (mag.tile.Inside__World__Y(y_Bottom_1)) {

			// Bottom
			if (Tiles[X, y_Bottom_1, Depth].id == _Tile.id.office.water_Cooler.white) {
				// Only a white water cooler directly below sets the flag, and this method sets it
				// but never clears it.
				True(ref ts.tp.term[ts.tp.y_Bottom]);
			}
		}

		// Strings
		if (ts.tp.term[ts.tp.y_Bottom]) {
			ts._String_Add(str_Down);
		} else {
			ts._String_Add(str_Up);
		}

		// Refresh
		ts._Sprite_Refresh();
	}

	// Chair
	public bool Term_Chair(int Id) {
		// A chair id is one of seven colors in three facings; the left-facing ids sit under
		// _Tile.id.office.hide while the right and front ids do not.
		if (
			Term_Chair_Right(Id) ||
			Term_Chair_Left(Id) ||
			Term_Chair_Front(Id)
		) {
			return true;
		} 
		return false;
	}
	private bool Term_Chair_Right(int Id) {
		if (
			Id == _Tile.id.office.chair.grey.right ||
			Id == _Tile.id.office.chair.red.right ||
			Id == _Tile.id.office.chair.orange_B.right ||
			Id == _Tile.id.office.chair.green_A.right ||
			Id == _Tile.id.office.chair.blue_B.right ||
			Id == _Tile.id.office.chair.purple_B.right ||
			Id == _Tile.id.office.chair.pink_B.right
		) {
			return true;
		}
		return false;
	}
	private bool Term_Chair_Left(int Id) {
		if (
			Id == _Tile.id.office.hide.chair.grey.left ||
			Id == _Tile.id.office.hide.chair.red.left ||
			Id == _Tile.id.office.hide.chair.orange_B.left ||
			Id == _Tile.id.office.hide.chair.green_A.left ||
			Id == _Tile.id.office.hide.chair.blue_B.left ||
			Id == _Tile.id.office.hide.chair.purple_B.left ||
			Id == _Tile.id.office.hide.chair.pink_B.left
		) {
			return true;
		} 
		return false;
	}
	private bool Term_Chair_Front(int Id) {
		if (
			Id == _Tile.id.office.chair.grey.front ||
			Id == _Tile.id.office.chair.red.front ||
			Id == _Tile.id.office.chair.orange_B.front ||
			Id == _Tile.id.office.chair.green_A.front ||
			Id == _Tile.id.office.chair.blue_B.front ||
			Id == _Tile.id.office.chair.purple_B.front ||
			Id == _Tile.id.office.chair.pink_B.front
		) {
			return true;
		} 
		return false;
	}

	// Chair - Term 
	public bool Term_Chair_Color_Grey(int Id) {
		// Each color test accepts that color's right, left and front ids, so Chair picks its tint
		// regardless of facing, while the facing tests above split the same ids the other way.
		if (
			Id == _Tile.id.office.chair.grey.right ||
			Id == _Tile.id.office.hide.chair.grey.left ||
			Id == _Tile.id.office.chair.grey.front
		) {
			return true;
		} 
		return false;
	}
	public bool Term_Chair_Color_Red(int Id) {
		if (
			Id == _Tile.id.office.chair.red.right ||
			Id == _Tile.id.office.hide.chair.red.left ||
			Id == _Tile.id.office.chair.red.front
		) {
			return true;
		} 
		return false;
	}
	public bool Term_Chair_Color_Orange_B(int Id) {
		if (
			Id == _Tile.id.office.chair.orange_B.right ||
			Id == _Tile.id.office.hide.chair.orange_B.left ||
			Id == _Tile.id.office.chair.orange_B.front
		) {
			return true;
		} 
		return false;
	}
	public bool Term_Chair_Color_Green_A(int Id) {
		if (
			Id == _Tile.id.office.chair.green_A.right ||
			Id == _Tile.id.office.hide.chair.green_A.left ||
			Id == _Tile.id.office.chair.green_A.front
		) {
			return true;
		} 
		return false;
	}
	public bool Term_Chair_Color_Blue_B(int Id) {
		if (
			Id == _Tile.id.office.chair.blue_B.right ||
			Id == _Tile.id.office.hide.chair.blue_B.left ||
			Id == _Tile.id.office.chair.blue_B.front
		) {
			return true;
		} 
		return false;
	}
	public bool Term_Chair_Color_Purple_B(int Id) {
		if (
			Id == _Tile.id.office.chair.purple_B.right ||
			Id == _Tile.id.office.hide.chair.purple_B.left ||
			Id == _Tile.id.office.chair.purple_B.front
		) {
			return true;
		} 
		return false;
	}
	public bool Term_Chair_Color_Pink_B(int Id) {
		if (
			Id == _Tile.id.office.chair.pink_B.right ||
			Id == _Tile.id.office.hide.chair.pink_B.left ||
			Id == _Tile.id.office.chair.pink_B.front
		) {
			return true;
		} 
		return false;
	}

	/// <summary>
	/// Needs only an id. It resets to three layers under the chair base name, appends the facing
	/// suffix, then a separate ending per layer, refreshes, and tints.
	/// </summary>
	public void Chair(int Id) {
		// Tile
		ts.Tile_Reset_Multi(Id, 3, _chair.sprite_Name);

		// Type
		if (Term_Chair_Right(Id)) {
			ts._Strings_Add(str_Right);
		} else if (Term_Chair_Left(Id)) {
			ts._Strings_Add(str_Right);
		} else if (Term_Chair_Front(Id)) {
			ts._Strings_Add(str_Front);
		}

		// Back
		String_Add(ref ts.tp.sprite_Names[0], str_Back);
		// Each of layers 0, 1 and 2 gets its own ending after the facing suffix (str_Back,
		// str_Front + str_Back, str_Front + str_Front), so the three layer names differ.
		String_Add(ref ts.tp.sprite_Names[1], str_Front + str_Back);
		String_Add(ref ts.tp.sprite_Names[2], str_Front + str_Front);

		// Refresh
		ts._Sprites_Refresh();

		// The one-argument call runs first and sets grey 85; the color chain below then calls
		// again for layer i = 1, and an id that matches no color test skips that second call.
		ts._Sprite_Color(_Palette._grey._85);

		int i = 1;
		// Example: a red chair in any facing fails the grey test, passes the red one and gets red
		// 2.5 and red 2 on layer 1.
		if (Term_Chair_Color_Grey(Id)) {
			ts._Sprite_Color(_Palette._grey._55, _Palette._grey._45, i);
		} else if (Term_Chair_Color_Red(Id)) {
			ts._Sprite_Color(_Palette._red._2_5, _Palette._red._2, i);
		} else if (Term_Chair_Color_Orange_B(Id)) {
			ts._Sprite_Color(_Palette._orange.b._2_75, _Palette._orange.b._2, i);
		} else if (Term_Chair_Color_Green_A(Id)) {
			ts._Sprite_Color(_Palette._green.a._2_75, _Palette._green.a._2, i);
		} else if (Term_Chair_Color_Blue_B(Id)) {
			ts._Sprite_Color(_Palette._blue.b._2, _Palette._blue.b._1_25, i);
		} else if (Term_Chair_Color_Purple_B(Id)) {
			ts._Sprite_Color(_Palette._purple.b._1_75, _Palette._purple.b._1, i);
		} else if (Term_Chair_Color_Pink_B(Id)) {
			ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._1, i);
		}
	}

	// Whiteboard
	public bool Term_Whiteboard(int Id) {
		if (Id == _Tile.id.office.whiteboard) {
			return true;
		} 
		return false;
	}
	private void Whiteboard(Tile__Manager.Tile[,,] Tiles, int Depth, 
	int X, int Y, int I, int J, int Id) {
		// The whiteboard uses Same_Container(4) with omni slots, and Check_Same_Omni runs before
		// the base name is set and ts.name.Omni is called, the same order the blinds follow.
		ts.Same_Container(4);
		ts.Same_Slot_Omni();

		// Same
		ts.Check_Same_Omni(Tiles, Depth, X, Y, I, J, Id);

		// Sprite Name
		ts._Set_Sprite_Name(_whiteboard.sprite_Name);

		// Name
		ts.name.Omni();

		// Sprite Refresh
		ts._Sprite_Refresh();
	}

	// Light Tube
	public bool Term_Light_Tube(int Id) {
		// Unlike the other tests, this one passes the white and yellow ids as the bounds of
		// MyExtension.Inside_Equal instead of comparing for equality, so its result depends on how
		// the ids between those two are numbered.
		if (MyExtension.Inside_Equal(
			Id, 
			_Tile.id.office.light_Tube.white,
			_Tile.id.office.light_Tube.yellow
		)) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The grid path runs Check_Same_Horizontal, then passes this tile's own toggle.state at (X, Y,
	/// Depth) as the step that Light_Tube_Set compares with off.
	/// </summary>
	public void Light_Tube(Tile__Manager.Tile[,,] Tiles, int Depth, 
	int X, int Y, int I, int J, int Id)	{
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();

		// Same
		ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

		// Set
		Light_Tube_Set(Id, Tiles[X,Y,Depth].toggle.state); 
	}

	/// <summary>
	/// Id-only path: the same container and slot setup, but no Check_Same_Horizontal, and a fixed
	/// step of 1 in place of a toggle state.
	/// </summary>
	public void Light_Tube_Slot(int Id) {
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();

		Light_Tube_Set(Id, 1); 
	}

	/// <summary>
	/// Resets to two layers under the tube base name, appends a light type to layer 1 and
	/// horizontal direction names, refreshes, then tints layers 0 and 1.
	/// </summary>
	private void Light_Tube_Set(int Id, int Step = 1) {
		ts.Tile_Reset_Multi(Id, 2, _light_Tube.sprite_Name, true);

		// Light Type
		int i = 1;
		// The off test comes before the id tests, so a tube whose step equals off gets str_White
		// on layer 1 whatever its color.
		if (Step == off) {
			ts._String_Add(str_White, i);
		} else if (Id == _Tile.id.office.light_Tube.white) {
			ts._String_Add(str_White, i);
		} else if (Id == _Tile.id.office.light_Tube.yellow) {
			ts._String_Add(str_Yellow, i);
		}

		// Name
		ts.name.Directions_Horizontal();

		// Refresh 
		ts._Sprites_Refresh();

		// Color
		i = 0;
		// Example: a yellow tube with Step == off gets str_White, grey 60 on layer 0 and grey 15
		// on layer 1; with any other step it gets str_Yellow, grey 50 and white.
		if (Step == off) {
			ts._Sprite_Color(_Palette._grey._60, i);
		} else {
			ts._Sprite_Color(_Palette._grey._50, i);
		}
		i = 1;
		if (Step == off) {
			ts._Sprite_Color(_Palette._grey._15, i);
		} else {
			ts._Sprite_Color(_Palette.white, i);
		}
	}

	// Blinds - Color 
	private void Term_Blinds_Color(int Id, int Depth_1, int Depth_2) {
		if (Term_Blinds_Color_White(Id)) {
			Term_Blinds_Color_Set(_Palette._grey._30, _Palette.white, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Grey(Id)) {
			Term_Blinds_Color_Set(_Palette._grey._50, _Palette._grey._25, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Brown_B_Light(Id)) {
			Term_Blinds_Color_Set(_Palette._brown.b._2, _Palette._brown.b._1, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Brown_B_Middle(Id)) {
			Term_Blinds_Color_Set(_Palette._brown.b._2_75, _Palette._brown.b._1_75, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Brown_B_Dark(Id)) {
			Term_Blinds_Color_Set(_Palette._brown.b._3_75, _Palette._brown.b._2_75, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Red(Id)) {
			Term_Blinds_Color_Set(_Palette._red._2_5, _Palette._red._2, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Orange_A(Id)) {
			Term_Blinds_Color_Set(_Palette._orange.a._2_75, _Palette._orange.a._2, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Orange_B(Id)) {
			Term_Blinds_Color_Set(_Palette._orange.b._3, _Palette._orange.b._2, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Yellow(Id)) {
			Term_Blinds_Color_Set(_Palette._yellow._3, _Palette._yellow._0_5, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Green_A(Id)) {
			Term_Blinds_Color_Set(_Palette._green.a._3, _Palette._green.a._2, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Green_B(Id)) {
			Term_Blinds_Color_Set(_Palette._green.b._2_75, _Palette._green.b._2_25, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Greenblue(Id)) {
			Term_Blinds_Color_Set(_Palette._greenblue._2, _Palette._greenblue._1_5, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Blue_A(Id)) {
			Term_Blinds_Color_Set(_Palette._blue.a._1_5, _Palette._blue.a._1, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Blue_B(Id)) {
			Term_Blinds_Color_Set(_Palette._blue.b._2, _Palette._blue.b._1_25, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Purple_A(Id)) {
			Term_Blinds_Color_Set(_Palette._purple.a._1_25, _Palette._purple.a._0_75, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Pink_A(Id)) {
			Term_Blinds_Color_Set(_Palette._pink.a._1_75, _Palette._pink.a._1, Depth_1, Depth_2);
		} else if (Term_Blinds_Color_Black(Id)) {
			Term_Blinds_Color_Set(_Palette._grey._85, _Palette._grey._75, Depth_1, Depth_2);
		}
	}
	/// <summary>
	/// Both indexes must be valid entries of ts.tp.sprites; the two blind Set methods pass 0 and 1
	/// after a two-layer reset.
	/// </summary>
	private void Term_Blinds_Color_Set(Color Color_1, Color Color_2, int Depth_1, int Depth_2) {
		Sprite_Color(ref ts.tp.sprites[Depth_1], Color_1);	
		Sprite_Color(ref ts.tp.sprites[Depth_2], Color_2);	
	}
	/// <summary>
	/// Each blind color test accepts both the close and the open id of one color, so one table
	/// colors blinds in either state.
	/// </summary>
	private bool Term_Blinds_Color_White(int Id) {
		if (
			Id == _Tile.id.office.blinds.white.close ||
			Id == _Tile.id.office.blinds.white.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Grey(int Id) {
		if (
			Id == _Tile.id.office.blinds.grey.close ||
			Id == _Tile.id.office.blinds.grey.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Brown_B_Light(int Id) {
		if (
			Id == _Tile.id.office.blinds.brown_B.light.close ||
			Id == _Tile.id.office.blinds.brown_B.light.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Brown_B_Middle(int Id) {
		if (
			Id == _Tile.id.office.blinds.brown_B.middle.close ||
			Id == _Tile.id.office.blinds.brown_B.middle.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Brown_B_Dark(int Id) {
		if (
			Id == _Tile.id.office.blinds.brown_B.dark.close ||
			Id == _Tile.id.office.blinds.brown_B.dark.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Red(int Id) {
		if (
			Id == _Tile.id.office.blinds.red.close ||
			Id == _Tile.id.office.blinds.red.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Orange_A(int Id) {
		if (
			Id == _Tile.id.office.blinds.orange_A.close ||
			Id == _Tile.id.office.blinds.orange_A.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Orange_B(int Id) {
		if (
			Id == _Tile.id.office.blinds.orange_B.close ||
			Id == _Tile.id.office.blinds.orange_B.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Yellow(int Id) {
		if (
			Id == _Tile.id.office.blinds.yellow.close ||
			Id == _Tile.id.office.blinds.yellow.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Green_A(int Id) {
		if (
			Id == _Tile.id.office.blinds.green_A.close ||
			Id == _Tile.id.office.blinds.green_A.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Green_B(int Id) {
		if (
			Id == _Tile.id.office.blinds.green_B.close ||
			Id == _Tile.id.office.blinds.green_B.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Greenblue(int Id) {
		if (
			Id == _Tile.id.office.blinds.greenblue.close ||
			Id == _Tile.id.office.blinds.greenblue.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Blue_A(int Id) {
		if (
			Id == _Tile.id.office.blinds.blue_A.close ||
			Id == _Tile.id.office.blinds.blue_A.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Blue_B(int Id) {
		if (
			Id == _Tile.id.office.blinds.blue_B.close ||
			Id == _Tile.id.office.blinds.blue_B.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Purple_A(int Id) {
		if (
			Id == _Tile.id.office.blinds.purple_A.close ||
			Id == _Tile.id.office.blinds.purple_A.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Pink_A(int Id) {
		if (
			Id == _Tile.id.office.blinds.pink_A.close ||
			Id == _Tile.id.office.blinds.pink_A.open
		) {
			return true;
		}
		return false;
	}
	private bool Term_Blinds_Color_Black(int Id) {
		if (
			Id == _Tile.id.office.blinds.black.close ||
			Id == _Tile.id.office.blinds.black.open
		) {
			return true;
		}
		return false;
	}

	// Blinds - Close 
	/*
		White
		Grey
		Brown_B_Light
		Brown_B_Middle
		Brown_B_Dark
		Red
		Orange_A
		Orange_B
		Yellow
		Green_A
		Green_B
		Greenblue
		Blue_A
		Blue_B
		Purple_A
		Pink_A
		Black
	*/
	public bool Term_Blinds_Close(int Id) {
		// Accepts the close id of each of the seventeen colors listed above; Term_Blinds_Open
		// mirrors it with the open ids, and _Set tests close before open.
		if (
			Id == _Tile.id.office.blinds.white.close ||
			Id == _Tile.id.office.blinds.grey.close ||
			Id == _Tile.id.office.blinds.brown_B.light.close ||
			Id == _Tile.id.office.blinds.brown_B.middle.close ||
			Id == _Tile.id.office.blinds.brown_B.dark.close ||
			Id == _Tile.id.office.blinds.red.close ||
			Id == _Tile.id.office.blinds.orange_A.close ||
			Id == _Tile.id.office.blinds.orange_B.close ||
			Id == _Tile.id.office.blinds.yellow.close ||
			Id == _Tile.id.office.blinds.green_A.close ||
			Id == _Tile.id.office.blinds.green_B.close ||
			Id == _Tile.id.office.blinds.greenblue.close ||
			Id == _Tile.id.office.blinds.blue_A.close ||
			Id == _Tile.id.office.blinds.blue_B.close ||
			Id == _Tile.id.office.blinds.purple_A.close ||
			Id == _Tile.id.office.blinds.pink_A.close ||
			Id == _Tile.id.office.blinds.black.close
		) {
			return true;
		}
		return false;
	} 
	/// <summary>
	/// Grid path: the neighbour setup and Check_Same_Omni run before the shared closed-blinds
	/// naming, so the flags read there come after the check.
	/// </summary>
	private void Blinds_Close(Tile__Manager.Tile[,,] Tiles, int Depth, 
	int X, int Y, int I, int J, int Id) {
		ts.Same_Container(4);
		ts.Same_Slot_Omni();

		// Same
		ts.Check_Same_Omni(Tiles, Depth, X, Y, I, J, Id);

		Blinds_Close_Set(Id);
	}

	/// <summary>
	/// Id-only path: the same container and slot setup without Check_Same_Omni, then the same
	/// naming and coloring as the grid path.
	/// </summary>
	public void Blinds_Close_Slot(int Id) {
		ts.Same_Container(4);
		ts.Same_Slot_Omni();

		Blinds_Close_Set(Id);
	}
	/// <summary>
	/// Both blind states reset to two layers and call Sprite_Multi_Depth(2) before any layer name
	/// is extended. Layer 0 here takes str_Top when the top flag in ts.tp.term is false and
	/// str_Bottom when it is true.
	/// </summary>
	private void Blinds_Close_Set(int Id) {
		// Tile
		ts.Tile_Reset_Multi(Id, 2, _blinds.sprite_Name.close);

		// Order
		ts.Sprite_Multi_Depth(2);

		// Names
		if (!ts.tp.term[ts.tp.y_Top]) {
			String_Add(ref ts.tp.sprite_Names[0], str_Top);
		} else {
			String_Add(ref ts.tp.sprite_Names[0], str_Bottom);
		}
		// Layer 1 gets the horizontal suffix first and the vertical one after it, so its name
		// carries both in that order.
		ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[1]);
		ts.name.Direction_Vertical(ref ts.tp.sprite_Names[1]);
		
		// Refreh
		ts._Sprites_Refresh();

		Term_Blinds_Color(Id, 0, 1);
	}

	// Blinds - Open
	/*
		White
		Grey
		Brown_B_Light
		Brown_B_Middle
		Brown_B_Dark
		Red
		Orange_A
		Orange_B
		Yellow
		Green_A
		Green_B
		Greenblue
		Blue_A
		Blue_B
		Purple_A
		Pink_A
		Black
	*/
	public bool Term_Blinds_Open(int Id) {
		if (
			Id == _Tile.id.office.blinds.white.open ||
			Id == _Tile.id.office.blinds.grey.open ||
			Id == _Tile.id.office.blinds.brown_B.light.open ||
			Id == _Tile.id.office.blinds.brown_B.middle.open ||
			Id == _Tile.id.office.blinds.brown_B.dark.open ||
			Id == _Tile.id.office.blinds.red.open ||
			Id == _Tile.id.office.blinds.orange_A.open ||
			Id == _Tile.id.office.blinds.orange_B.open ||
			Id == _Tile.id.office.blinds.yellow.open ||
			Id == _Tile.id.office.blinds.green_A.open ||
			Id == _Tile.id.office.blinds.green_B.open ||
			Id == _Tile.id.office.blinds.greenblue.open ||
			Id == _Tile.id.office.blinds.blue_A.open ||
			Id == _Tile.id.office.blinds.blue_B.open ||
			Id == _Tile.id.office.blinds.purple_A.open ||
			Id == _Tile.id.office.blinds.pink_A.open ||
			Id == _Tile.id.office.blinds.black.open
		) {
			return true;
		}
		return false;
	} 
	private void Blinds_Open(Tile__Manager.Tile[,,] Tiles, int Depth, 
	int X, int Y, int I, int J, int Id) {
		ts.Same_Container(4);
		ts.Same_Slot_Omni();

		// Same
		ts.Check_Same_Omni(Tiles, Depth, X, Y, I, J, Id);

		Blinds_Open_Set(Id);
	}

	public void Blinds_Open_Slot(int Id) {
		ts.Same_Container(4);
		ts.Same_Slot_Omni();

		Blinds_Open_Set(Id);
	}
	/// <summary>
	/// Open blinds give layer 0 both direction suffixes and layer 1 only the vertical one, while
	/// closed blinds give layer 1 both and layer 0 a top or bottom ending.
	/// </summary>
	private void Blinds_Open_Set(int Id) {
		// Tile
		ts.Tile_Reset_Multi(Id, 2, _blinds.sprite_Name.open);

		// Order
		ts.Sprite_Multi_Depth(2);

		// Names
		ts.name.Direction_Horizontal(ref ts.tp.sprite_Names[0]);
		ts.name.Direction_Vertical(ref ts.tp.sprite_Names[0]);
		ts.name.Direction_Vertical(ref ts.tp.sprite_Names[1]);
		
		// Refreh
		ts._Sprites_Refresh();

		// Arguments (1, 0) put the first color of the pair on layer 1, the reverse of the closed
		// state's (0, 1).
		Term_Blinds_Color(Id, 1, 0);
	}
}
